/*
 * Validates edit "16 16 16" by passing FK10014, the record's View setting and six repeating field
 * collections to the edit methods for the record's fiscal year, along with the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField16_16_16_16 : cEdit
    {
        public DAD_BC_ProjectField16_16_16_16(IModule module, bool externalOccurrence)
            : base(module, "16 16 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber reaches the rule unchanged, because there is no reset to 0 for
            // external occurrences here.
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_ProjectField16_16_16_16(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.View], Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits());
        }
    }
}
