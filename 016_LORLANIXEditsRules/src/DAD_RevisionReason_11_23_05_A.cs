/*
 * Runs edit "11 23 05A" by passing the messages, the occurrence number, the HSToolVersion setting
 * and the FK11309, FK11311, FK11320, FK11331 and FK11332 field edits to RevisionReason_11_23_05_A
 * on the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RevisionReason_11_23_05_A : cEdit
    {
        public DAD_RevisionReason_11_23_05_A(IModule module, bool externalOccurrence) : base(module, "11 23 05A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // With ExternalOccurrence set, any incoming occurrence, such as 2, is passed on as
                // 0.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .RevisionReason_11_23_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits(),
            Module.Fields["FK11332"].FieldEdits()
            );
        }
    }
}
