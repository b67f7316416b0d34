using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Names the module and the record key within it that should be selected.
    /// </summary>
    public class cSelectRecord
    {
        public cSelectRecord(eModuleID moduleID, long recordKey)
        {
            ModuleID = moduleID;
            RecordKey = recordKey;
        }

        /// <summary>
        /// MedModuleID in which to select record
        /// </summary>
        public eModuleID ModuleID { get; private set; }

        /// <summary>
        /// RecordKey to select in the Module
        /// </summary>
        public long RecordKey { get; private set; }
    }

}
