using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Location (11 10 05 A): Valid OHIP service delivery site code in the form of 125.003
    /// Error Number: 31001
    /// MED W
    /// </summary>
    public class SDS_InterventionLocation_11_10_05_A : cEdit
    {
        /// <summary>
        /// The rule ID is "11 10 05a".
        /// </summary>
        public SDS_InterventionLocation_11_10_05_A(IModule module, bool externalOccurrence) :
            base(module, "11 10 05a", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Location and start date lists are passed together with the caller's occurrence
            // number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionLocation_11_10_05_A(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21314"].FieldEdits(),
                Module.Fields["FK21304"].FieldEdits());
        }
    }
}
