/*
 * Pairs a work-area type with a record ID, which only the constructor assigns; edit-engine tree
 * nodes carry it in their Tag.
 */
namespace LORLANIX.WinRecs
{
    public class cEditEngineComponent
    {
        internal cEditEngineComponent(eMaintenanceWorkAreaType maintenanceWorkAreaType, long recordID)
        {
            MaintenanceWorkAreaType = maintenanceWorkAreaType;
            RecordID = recordID;
        }

        public eMaintenanceWorkAreaType MaintenanceWorkAreaType { get; private set; }

        public long RecordID { get; private set; }
    }
}
