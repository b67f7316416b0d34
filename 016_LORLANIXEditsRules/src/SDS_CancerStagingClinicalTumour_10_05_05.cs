/*
 * Runs rule "10 05 05" by passing messages and the FK21202 FieldEdit(1) value to the edit method
 * chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_CancerStagingClinicalTumour_10_05_05 : cEdit
    {
        public SDS_CancerStagingClinicalTumour_10_05_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 05 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null, ?. skips the call and its field lookups, so no message is
            // added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CancerStagingClinicalTumour_10_05_05(messages, Module.Fields["FK21202"].FieldEdit(1));
        }
    }
}
