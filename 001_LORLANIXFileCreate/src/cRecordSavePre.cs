/*
 * Runs PreSave and turns its returned flags into a yes or no for saving.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordSavePre
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return false;
        }

        bool canSave = true;
        // PreSave is called before any flag is read, so it runs even when the save is refused.
        IOperationElement operationElement = module.PreSave();
        // Each flag is checked on its own, and any one of the child record, operation access,
        // delete lock or record lock flags makes the result false.
        if (operationElement[eOperationElement.InvalidChildRecord])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.InvalidOperationAccess])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.InvalidDeleteLock])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.InvalidRecordLock])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.IsReadMode])
        {
            //accountability message displayed, not an error
        }

        return canSave;
    }
}
