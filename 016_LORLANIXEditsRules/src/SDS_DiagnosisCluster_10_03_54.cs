/*
 * Applies rule "10 03 54" through the fiscal-year edit method, passing messages, the unchanged
 * occurrence number and the FieldEdits() of FK21106 followed by FK21104.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCluster_10_03_54 : cEdit
    {
        public SDS_DiagnosisCluster_10_03_54(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 03 54", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Swapping the two field arguments would change which values the edit method checks,
            // as they are matched by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCluster_10_03_54(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
