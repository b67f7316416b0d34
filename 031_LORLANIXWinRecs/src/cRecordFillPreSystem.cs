/*
 * Calls the module's pre-fill hook and reports whether filling may go on. It returns false for a
 * null module or when the hook's result has Close set, and true otherwise.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordFillPreSystem
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            return false;
        }
        var proceed = true;
        var operationElement = module.PreFill();
        if (operationElement[eOperationElement.Close])
        {
            proceed = false;
        }
        if (operationElement[eOperationElement.Open])
        {
            return proceed;
        }
        return proceed;
    }
}
