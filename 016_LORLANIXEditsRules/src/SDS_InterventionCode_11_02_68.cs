using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 68): Hospital closure date exists if hospital no longer exists
    /// Error Number: 30232
    /// MED A
    /// </summary>
    public class SDS_InterventionCode_11_02_68 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 68" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_68(IModule module, bool externalOccurrence) :
            base(module, "11 02 68", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Codes (FK21309), start dates (FK21304) and FK21323 are passed in full, with the
            // caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_68(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21304"].FieldEdits(),
                Module.Fields["FK21323"].FieldEdits());
        }
    }
}
