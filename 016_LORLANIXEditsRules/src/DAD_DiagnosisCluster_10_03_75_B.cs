/*
 * Runs edit 10 03 75B with the same inputs as 10 03 75A: the messages, the occurrence number, and
 * the FK11106 then FK11104 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCluster_10_03_75_B : cEdit
    {
        public DAD_DiagnosisCluster_10_03_75_B(IModule module, bool externalOccurrence)
                    : base(module, "10 03 75B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for the fiscal year, the whole call, including its field
            // lookups, is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCluster_10_03_75_B(messages, occurrenceNumber,
                Module.Fields["FK11106"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
