/*
 * Runs edit "11 23 05B" with the same five field edits as edit "11 23 05A" but without a
 * tool-version setting, calling RevisionReason_11_23_05_B on the edit-method object chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RevisionReason_11_23_05_B : cEdit
    {
        public DAD_RevisionReason_11_23_05_B(IModule module, bool externalOccurrence) : base(module, "11 23 05B", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // ?. skips the call when the factory returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .RevisionReason_11_23_05_B(messages, occurrenceNumber,
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits()
            );
        }
    }

}
