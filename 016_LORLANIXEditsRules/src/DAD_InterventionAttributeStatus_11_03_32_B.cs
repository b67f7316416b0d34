/*
 * Runs edit 11 03 32B by handing the messages, the occurrence number and the FK11309, FK11311 and
 * FK11304 edits to the rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeStatus_11_03_32_B : cEdit
    {
        public DAD_InterventionAttributeStatus_11_03_32_B(IModule module, bool externalOccurrence)
                    : base(module, "11 03 32B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It shares the first two fields with 11 03 32A and 11 03 32C but adds FK11304; a null
            // from Create skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_32_B(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits()
                );
        }
    }
}
