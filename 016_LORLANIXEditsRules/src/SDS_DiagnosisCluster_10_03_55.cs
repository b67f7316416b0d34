/*
 * Applies rule "10 03 55": the FK21106 and FK21104 FieldEdits() go, in that order, with messages
 * and the occurrence number to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCluster_10_03_55 : cEdit
    {
        public SDS_DiagnosisCluster_10_03_55(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 03 55", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A fiscal year for which Create yields null leaves messages untouched.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCluster_10_03_55(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
