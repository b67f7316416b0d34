/*
 * Edit "16 16 21 BC" sends FK10014, the View setting and the same six collections as "16 16 16" to
 * the fiscal-year edit methods. Here FK11703 comes first instead of FK11719.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField16_16_21 : cEdit
    {
        public DAD_BC_ProjectField16_16_21(IModule module, bool externalOccurrence)
            : base(module, "16 16 21 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded exactly as given, with no reset to 0 when
            // ExternalOccurrence is set.
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_ProjectField16_16_21(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.View], Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits());
        }
    }
}
