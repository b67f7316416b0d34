using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

/// <summary>
/// Calls PreSave and blocks the save on any of four flags; several flags may be set at once.
/// </summary>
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
        IOperationElement operationElement = module.PreSave();
        // OccurrenceRequiredDataPresent also blocks the save.
        if (operationElement[eOperationElement.OccurrenceRequiredDataPresent])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.AccessDeleted])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.RecordDeleted])
        {
            canSave = false;
        }
        if (operationElement[eOperationElement.RecordLocked])
        {
            canSave = false;
        }
        // NoRead alone does not block the save.
        if (operationElement[eOperationElement.RecordNoRead])
        {
            //accountability message displayed, not an error
        }

        return canSave;
    }
}
