using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 56 B): CIHI code is blank when code scheme is neither ICD nor CCI
    /// Error Number: 30215
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_56_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 56b", the counterpart of 56a.
        /// </summary>
        public SDS_InterventionCode_11_02_56_B(IModule module, bool externalOccurrence) :
            base(module, "11 02 56b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // This uses the same inputs as 11 02 56 A. The year's edit method applies the opposite
            // condition.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_56_B(
                messages, 
                occurrenceNumber, Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
