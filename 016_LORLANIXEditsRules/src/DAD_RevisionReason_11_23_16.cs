/*
 * Runs edit "11 23 16" by passing the messages, the occurrence number and the same five field
 * edits as edit "11 23 05B", with no tool-version setting, to RevisionReason_11_23_16 on the
 * fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RevisionReason_11_23_16 : cEdit
    {
        public DAD_RevisionReason_11_23_16(IModule module, bool externalOccurrence) : base(module, "11 23 16", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // Only this call's copy of occurrenceNumber is reset.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .RevisionReason_11_23_16(messages, occurrenceNumber,
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits()
            );
        }
    }
}
