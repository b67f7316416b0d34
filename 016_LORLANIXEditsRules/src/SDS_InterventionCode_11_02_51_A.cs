using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 51 A): Intervention code must be present in provincial or national substantive code set A
    /// Error Number: 30202
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_51_A : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 51a", with a lowercase suffix.
        /// </summary>
        public SDS_InterventionCode_11_02_51_A(IModule module, bool externalOccurrence) :
            base(module, "11 02 51a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed to the edit as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // All intervention codes (FK21309) are checked against only the first occurrence of
            // FK20106. Without an edit set for the fiscal year, nothing runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_51_A(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK20106"].FieldEdit(1));
        }
    }
}
