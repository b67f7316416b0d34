using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Location (11 10 16):  If intervention date is in Emergency Department and intervention location is not ED, ED is recorded as main emergency care site Critical error⁴.
    ///   A code must exist in permanent emergency site code set
    /// Error Number: 31013
    /// MED W
    /// </summary>
    public class SDS_InterventionLocation_11_10_16 : cEdit
    {
        /// <summary>
        /// The rule ID "11 10 16" goes to the base class.
        /// </summary>
        public SDS_InterventionLocation_11_10_16(IModule module, bool externalOccurrence) :
            base(module, "11 10 16", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Five full lists are passed: location, status, code, FK21320 and start date. The edit
            // can then relate an occurrence to the emergency episode data. As elsewhere, a missing
            // edit set for the fiscal year skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionLocation_11_10_16(
                messages,
                occurrenceNumber, 
                Module.Fields["FK21314"].FieldEdits(),
                Module.Fields["FK21311"].FieldEdits(), 
                Module.Fields["FK21309"].FieldEdits(), 
                Module.Fields["FK21320"].FieldEdits(), 
                Module.Fields["FK21304"].FieldEdits());
        }
    }
}
