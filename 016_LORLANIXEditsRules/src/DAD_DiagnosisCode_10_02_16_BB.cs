/*
 * Runs edit 10 02 16BB by giving the fiscal-year rule object the messages and the FK11104 edits,
 * with no occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_BB : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_BB(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16BB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create returns null, the ?. operator skips both the rule call and the FK11104
            // lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_BB(messages, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
