/*
 * Runs edit 11 02 16A with the same inputs as 11 02 16: the messages, an occurrence number, and
 * the FK11309, FK11104 and FK11103 edits, for the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionCode_11_02_16_A : cEdit
    {
        public DAD_InterventionCode_11_02_16_A(IModule module, bool externalOccurrence)
                    : base(module, "11 02 16A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built as external, 0 replaces whatever occurrence number the
            // caller passed before it reaches the rule.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create returns null, nothing runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_16_A(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11103"].FieldEdits()
                );
        }
    }
}
