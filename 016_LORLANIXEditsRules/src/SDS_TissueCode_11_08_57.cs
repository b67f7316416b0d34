using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Tissue Code (11 08 57): OHIP body tissue code is populated when OHIP chapter P code end date is legal high (2030-12-31)
    /// Error Number: 30809
    /// MED A
    /// </summary>
    public class SDS_TissueCode_11_08_57 : cEdit
    {
        /// <summary>
        /// The rule ID "11 08 57" goes to the base class.
        /// </summary>
        public SDS_TissueCode_11_08_57(IModule module, bool externalOccurrence) :
            base(module, "11 08 57", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Tissue codes are passed with the FK21309 codes they depend on.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TissueCode_11_08_57(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21315"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
