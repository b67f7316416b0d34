/*
 * Combines the user's module permissions with the profile's ProfileCDKey into edit-engine module
 * operations through cModuleOperationsFactoryEE.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cInitModuleOperationAccessEE
    {
        internal static IUserModuleOperations Execute(IUser user, IProfile profile)
        {
            return cModuleOperationsFactoryEE.Create(user.UserModuleOperations, profile.ProfileCDKey);
        }
    }
}
