/*
 * Runs the module's post-verify step after Verify; a null module is ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
    internal static class cRecordVerifyPost
    {

        public static void Execute(IModule module)
        {
            if (module == null)
                return;

            module.PostVerify();
        }

    }
}
