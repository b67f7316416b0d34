/*
 * Runs edit 10 02 16R by forwarding the messages, the occurrence number and the FK11104 edits to
 * the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_R : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_R(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16R", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create yields null, the field lookup and the rule call are both skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_R(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
