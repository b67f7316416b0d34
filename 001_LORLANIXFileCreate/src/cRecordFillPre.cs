/*
 * Runs PreFill and allows the fill unless the returned flags report InvalidRecordLock; a null
 * module refuses it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordFillPre
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return false;
        }

        bool canFill = true;
        IOperationElement operationElement = module.PreFill();
        // Only a record lock blocks filling here, and read mode still lets the fill go ahead.
        if (operationElement[eOperationElement.InvalidRecordLock])
        {
            canFill = false;
        }
        if (operationElement[eOperationElement.IsReadMode])
        {
            //accountability message displayed, not an error
        }

        return canFill;
    }
}
