using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// An item of the abstract-queue filter combo boxes: the module type and record id the filters
    /// read back (cGetAQComboBoxModuleType/RecordID, cSetAQComboBoxRecordID); the description is what
    /// the box shows. Written from its callers (AQComboBoxMethods).
    /// </summary>
    public class AQComboBoxItem
    {
        private readonly string description;

        public AQComboBoxItem(eModuleType moduleType, long recordID, string description)
        {
            ModuleType = moduleType;
            RecordID = recordID;
            this.description = description;
        }

        public eModuleType ModuleType { get; private set; }

        public long RecordID { get; private set; }

        public override string ToString()
        {
            return description;
        }
    }
}
