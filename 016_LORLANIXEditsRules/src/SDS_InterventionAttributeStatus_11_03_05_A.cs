using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Attribute Status (11 03 05 A): Status input is populated according to the CIHI standards
    /// Error Number: 30302
    /// MED W
    /// </summary>
    public class SDS_InterventionAttributeStatus_11_03_05_A : cEdit
    {
        /// <summary>
        /// The rule ID is "11 03 05a".
        /// </summary>
        public SDS_InterventionAttributeStatus_11_03_05_A(IModule module, bool externalOccurrence) :
            base(module, "11 03 05a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every status occurrence (FK21311) is passed with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_05_A(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21311"].FieldEdits());
        }
    }
}
