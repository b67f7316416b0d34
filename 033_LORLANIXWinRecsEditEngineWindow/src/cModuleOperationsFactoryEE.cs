/*
 * Wraps a user's module operations and the profile key in a new cEditEngineModuleOperations on
 * every call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cModuleOperationsFactoryEE
    {
        public static IUserModuleOperations Create(IUserModuleOperations userModuleOperations, IProfileCDKey profileCDKey) => new cEditEngineModuleOperations(userModuleOperations, profileCDKey);
    }
}
