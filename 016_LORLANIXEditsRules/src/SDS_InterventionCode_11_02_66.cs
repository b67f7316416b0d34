using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code: (11 02 66) Chapter P codes cannot exist in CCSF or CCA scheme
    /// Error Number: 30213
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_66 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 66" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_66(IModule module, bool externalOccurrence) :
            base(module, "11 02 66", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // No occurrence number is passed, so the edit works over the full FK21309 and FK21104
            // lists.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_66(
                messages, 
                Module.Fields["FK21309"].FieldEdits(), 
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
