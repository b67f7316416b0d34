/*
 * Runs the module's post-fill step once Fill has completed; a null module is ignored.
 */
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
    internal static class cRecordFillPost
    {

        public static void Execute(IModule module)
        {
            if (module == null)
                return;

            var nullResultRequested = module.PostFill()[eOperationElement.IsIdleMode];
        }

    }
}
