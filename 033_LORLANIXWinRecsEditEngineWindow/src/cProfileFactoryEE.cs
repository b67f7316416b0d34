/*
 * Builds an IProfile by loading the user's elements and then all hospital profiles. A failed
 * hospital load throws out of this method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cProfileFactoryEE
    {
        public static IProfile Create(IUser user)
        {
            cUserElementsEE userElements = cUserElementsFactoryEE.Create(user.UserID);
            cHospitalsEE hospitals = cHospitalsFactoryEE.Create(user);

            return new cProfileEE(user, userElements, hospitals);
        }
    }
}
