/*
 * Runs edit 10 02 16AA by passing only the messages and the FK11104 edits to the rule object for
 * the record's fiscal year, so no occurrence number reaches the rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_AA : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_AA(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16AA", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Because of ?., a null from Create leaves this edit without effect and the field is
            // not read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_AA(messages, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
