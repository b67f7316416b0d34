/*
 * Validates an auto batch maintenance record. Validation hands back a new message collection with
 * no rules added, so nothing is reported for the whole record. vUserDisplayCode passes its control
 * name and value unchanged to the shared standard rule and returns that rule's message.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cAutoBatchMaintenanceValidate : IMaintenanceValidate
    {
        internal cAutoBatchMaintenanceValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }
        private IMaintenanceElements MaintenanceElements { get; set; }

        public cMaintenanceMessages Validation()
        {
            var messages = new cMaintenanceMessages();

            return messages;
        }

        public cMaintenanceMessage vUserDisplayCode( string controlName, string value )
        {
            return cMaintenanceStandardRules.vUserDisplayCode( controlName, value );
        }
    }
}
