/*
 * Adds a value as a new interchange entry on the first maintenance multiple list only when it is
 * non-blank, absent from every grid occurrence (occurrence 0 checks all) and unused by other
 * records in the database, with no hospital or region narrowing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cDefaultInterfaceValue
    {
        //Change Start 03760
        public static bool Execute(IMaintenanceElements maintenanceElements, string value)
        {
            if (value.Trim().Length == 0 || cCheckInterchangeList.AlreadyExistsList(maintenanceElements, value, 0) ||
                    cCheckInterchangeList.AlreadyExistsDatabase(maintenanceElements.RecordID, maintenanceElements.MaintenanceWorkAreaTypeAttributes, value))
                return false;

            // NewValue returns the occurrence index used for the new grid row. The same value is
            // written as both its System and Display text.
            int occurrence = maintenanceElements.MaintenanceMultipleList[0].NewValue();
            maintenanceElements.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = value;
            maintenanceElements.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = value;

            //need for WebAPI servcies
            maintenanceElements.MaintenanceMultipleList[0].IsUpdated = true;

            // True means the grid changed. False means nothing was added.
            return true;
        }
        //Change End 03760
    }
}
