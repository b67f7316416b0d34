/*
 * Runs the module's PostFill after a fill and skips a null module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordFillPost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return;
        }

        var operationElement = module.PostFill();
        if (operationElement[eOperationElement.InvalidOperationAccess])
        {
            return;
        }
    }
}
