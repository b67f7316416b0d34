/*
 * Calls the module's post-fill hook once a record is filled; a null module is ignored.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordFillPostSystem
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            return;
        }
        var operationElement = module.PostFill();
        if (operationElement[eOperationElement.Complete])
        {
            return;
        }
    }
}
