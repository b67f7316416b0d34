/*
 * Runs edit 10 02 16Q by passing the messages, the occurrence number and the FK11104 edits to the
 * rule object picked by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_Q : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_Q(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16Q", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for that year, ?. makes the call a no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_Q(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
