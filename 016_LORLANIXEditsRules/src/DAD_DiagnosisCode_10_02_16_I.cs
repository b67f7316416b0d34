/*
 * Runs edit 10 02 16I by handing the messages, the caller's occurrence number and the FK11104
 * edits to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_I : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_I(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16I", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When no rule object exists for that year, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_I(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
