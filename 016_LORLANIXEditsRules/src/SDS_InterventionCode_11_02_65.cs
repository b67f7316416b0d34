using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 65): OHIP chapter P codes must have a start date on or after July 01, 1992
    /// Error Number: 30229
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_65 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 65" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_65(IModule module, bool externalOccurrence) :
            base(module, "11 02 65", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number goes through unchanged, with every FK21309 occurrence.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_65(
                messages,
                occurrenceNumber,
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
