using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 64): Chapter P codes may only exist for one occurrence per job if the occurrence code is not blank
    /// Error Number: 30227
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_64 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 64" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_64(IModule module, bool externalOccurrence) :
            base(module, "11 02 64", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK21105 is passed along with the codes, because the one-per-job rule depends on
            // whether that value is blank.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_64(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits(),
                Module.Fields["FK21105"].FieldEdits());
        }
    }
}
