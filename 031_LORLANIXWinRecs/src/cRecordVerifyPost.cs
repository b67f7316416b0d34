/*
 * Calls module.PostVerify, and does nothing for a null module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordVerifyPost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            return;
        }

        module.PostVerify();
    }
}
