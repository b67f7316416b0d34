using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code (11 02 67): OHIP chapter P site code of Z may only be used if OHIP chapter P code is 1.CA.89 or 1.CA.90
    /// Error Number: 30231
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_67 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 67" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_67(IModule module, bool externalOccurrence) :
            base(module, "11 02 67", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is passed as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK21309 and FK21104 are passed as full lists so the site code can be read against
            // its code.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_67(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
