using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Main Intervention Attribute Status (11 03 51):  Main on-OR procedure status is not null
    /// Error Number: 30301
    /// MED W
    /// </summary>
    public class SDS_MainInterventionAttributeStatus_11_03_51 : cEdit
    {
        /// <summary>
        /// The rule ID "11 03 51" goes to the base class.
        /// </summary>
        public SDS_MainInterventionAttributeStatus_11_03_51(IModule module, bool externalOccurrence) :
            base(module, "11 03 51", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first FK21311 occurrence, the main entry's status, is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainInterventionAttributeStatus_11_03_51(
                messages, 
                Module.Fields["FK21311"].FieldEdit(1));
        }
    }
}
