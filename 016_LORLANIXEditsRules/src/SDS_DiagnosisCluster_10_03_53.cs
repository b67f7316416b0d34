/*
 * Applies rule "10 03 53": Validate gets the edit methods for the record's fiscal year and hands
 * them messages, the occurrence number and the FK21106 and FK21104 FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCluster_10_03_53 : cEdit
    {
        public SDS_DiagnosisCluster_10_03_53(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 03 53", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Nothing is checked when Create returns null, since ?. then skips both the call and
            // the Fields lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCluster_10_03_53(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
