/*
 * Runs rule "10 03 05" by forwarding messages, the occurrence number and FK21106 FieldEdits() to
 * the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCluster_10_03_05 : cEdit
    {
        public SDS_DiagnosisCluster_10_03_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 03 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The occurrence number goes through unchanged; a null from Create means the rule does
            // nothing for that year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCluster_10_03_05(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits());
        }
    }
}
