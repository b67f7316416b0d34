/*
 * Runs edit 10 02 16V with the same inputs as 10 02 16U: the messages, then the FK11104 and
 * FK11106 edits, sent to the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_V : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_V(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16V", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. skips the lookups and the rule call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_V(messages, Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11106"].FieldEdits()
                );
        }
    }
}
