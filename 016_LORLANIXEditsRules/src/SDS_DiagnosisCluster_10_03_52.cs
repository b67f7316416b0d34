/*
 * Runs rule "10 03 52" by forwarding messages, the occurrence number and the FieldEdits() of
 * FK21106 then FK21104 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCluster_10_03_52 : cEdit
    {
        public SDS_DiagnosisCluster_10_03_52(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 03 52", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The arguments are positional, so FK21106 must stay ahead of FK21104; a null from
            // Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCluster_10_03_52(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
