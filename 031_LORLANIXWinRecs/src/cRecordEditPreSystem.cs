/*
 * Calls the module's pre-edit hook. Returns false only for a null module, and true otherwise.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordEditPreSystem
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            return false;
        }
        var proceed = true;
        module.PreEdit();
        return proceed;
    }
}
