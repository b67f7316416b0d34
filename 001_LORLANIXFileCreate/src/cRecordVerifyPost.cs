/*
 * Calls PostVerify on the module and skips a null one.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordVerifyPost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return;
        }

        module.PostVerify();
    }
}
