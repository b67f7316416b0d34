/*
 * Calls PreVerify on the module, then allows verification by returning true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordVerifyPre
{
    public static bool Execute(IModule module)
    {
        bool canVerify = true;
        module.PreVerify();
        return canVerify;
    }
}
