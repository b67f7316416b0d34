using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Sets the Record Type represents the record type as specified in the
    /// National Minimum Data Set.Possible enumerated values are: 
    /// "AD" - Administrative Data 
    /// "FU" - Followup Data 
    /// "DC" - Discharge Data 
    /// "IN" - Injury Data
    /// </summary>
    public class VALREFEN2_SetRecordType : cFunction
    {
        /// <summary>
        /// The rule is registered under the key "VALREFEN2_RecordType_Set" through the base class.
        /// </summary>
        public VALREFEN2_SetRecordType(IModule module)
            : base(module, "VALREFEN2_RecordType_Set")
        {

        }

        public override void Execute(int occurrenceNumber)
        {
            string newValue = "";
            // Any module ID other than these four leaves newValue empty, so the record type is
            // overwritten with an empty string rather than left unchanged.
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                    newValue = "AD";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                    newValue = "FU";
                    break;
                case eModuleID.CurrentVALREFEN_Disch:
                    newValue = "DC";
                    break;
                case eModuleID.CurrentVALREFEN_Interim:
                    newValue = "IN";
                    break;
            }
            // The write happens on every run, whatever occurrenceNumber is, since that argument is
            // never used.
            Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] = newValue;
            
        }
    }
}
