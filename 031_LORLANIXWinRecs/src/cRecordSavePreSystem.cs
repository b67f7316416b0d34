/*
 * Calls the module's pre-save hook and blocks the save when its result has Save, Complete, Return
 * or Close set; a null module also returns false.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordSavePreSystem
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            return false;
        }
        var canSave = true;
        var operationElement = module.PreSave();
        // A set Save flag blocks too, so a true result needs all four of these flags clear.
        if (operationElement[eOperationElement.Save])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.Complete])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.Return])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.Close])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.Open])
        {
            return canSave;
        }
        return canSave;
    }
}
