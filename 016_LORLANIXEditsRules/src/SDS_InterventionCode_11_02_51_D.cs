using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 51 D): Intervention code must be present in provincial medical grouping intervention chapter P code file
    /// Error Number: 30208
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_51_D : cEdit
    {
        /// <summary>
        /// The rule ID is "11 02 51d".
        /// </summary>
        public SDS_InterventionCode_11_02_51_D(IModule module, bool externalOccurrence) :
            base(module, "11 02 51d", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is sent to the edit as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // All FK21309 codes and the first FK20106 are passed, as in the other 11 02 51 rules.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_51_D(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK20106"].FieldEdit(1));
        }
    }
}
