/*
 * Runs edit 11 02 16B by handing the messages, an occurrence number and the FK11309 and FK11104
 * edits to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionCode_11_02_16_B : cEdit
    {
        public DAD_InterventionCode_11_02_16_B(IModule module, bool externalOccurrence)
                    : base(module, "11 02 16B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences always reach the rule as occurrence 0; otherwise the caller's
            // number is passed through unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // A null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_16_B(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
