/*
 * Assembles a full profile for a user by running each part's factory. It then derives the CD key
 * collection from the same hospitals object passed to the profile.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement;

public static class cProfileFactory
{
    public static IProfile Create(IUser user)
    {
        var userElements = cUserElementsFactory.Create(user.UserID);
        var client = cClientFactory.Create();
        var regions = cRegionsFactory.Create(user);
        var hospitals = cHospitalsFactory.Create(user);
        var institutions = cInstitutionsFactory.Create(user);
        return new cProfile(user, userElements, client, regions, hospitals, institutions)
               {ProfileCDKey = cProfileCDKeyFactory.Create(hospitals)};
    }
}
