/*
 * Closes the given module through the core controller's CloseModule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cModuleClose
    {
        public static void Execute(ICoreController coreController, IModule module)
        {
            coreController.CloseModule(module);
        }
    }
}
