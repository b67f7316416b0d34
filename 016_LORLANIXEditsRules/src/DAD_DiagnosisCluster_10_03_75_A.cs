/*
 * Runs edit 10 03 75A by fetching the rule object for the record's fiscal year and handing it the
 * messages, the occurrence number and the FK11106 and FK11104 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCluster_10_03_75_A : cEdit
    {
        public DAD_DiagnosisCluster_10_03_75_A(IModule module, bool externalOccurrence)
                    : base(module, "10 03 75A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Because of ?., a null from Create skips the call and the field lookups, so nothing
            // is checked for that year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCluster_10_03_75_A(messages, occurrenceNumber,
                Module.Fields["FK11106"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
