/*
 * Runs edit "20 04 05" by passing the messages, the occurrence number, the HSToolVersion setting
 * and the FK12907 field edits to CementOther_20_04_05 on the edit-method object chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CementOther_20_04_05 : cEdit
    {
        public DAD_CementOther_20_04_05(IModule module, bool externalOccurrence) : base(module, "20 04 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // When the factory returns null, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CementOther_20_04_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12907"].FieldEdits()
            );
        }
    }
}
