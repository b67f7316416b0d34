/*
 * Runs edit 10 02 16U by passing the messages and the FK11104 and FK11106 edits, with no
 * occurrence number, to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_U : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_U(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16U", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create skips both field lookups and the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_U(messages, Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11106"].FieldEdits()
                );
        }
    }
}
