using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Location (11 10 05 B): 003.110 service delivery site code for a minor surgery is not populated
    /// Error Number: 31002
    /// MED W
    /// </summary>
    public class SDS_InterventionLocation_11_10_05_B : cEdit
    {
        /// <summary>
        /// The rule ID is "11 10 05b".
        /// </summary>
        public SDS_InterventionLocation_11_10_05_B(IModule module, bool externalOccurrence) :
            base(module, "11 10 05b", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the FK21314 list is passed, with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionLocation_11_10_05_B(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21314"].FieldEdits());
        }
    }
}
