/*
 * Edit "16 15 16 BC" passes FK10014, the record's View setting and the FK11718, FK11719 and
 * FK11703 collections, together with an occurrence number, to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField15_16_15_16_2015 : cEdit
    {
        public DAD_BC_ProjectField15_16_15_16_2015(IModule module, bool externalOccurrence)
            : base(module, "16 15 16 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence always reaches the rule as 0, whatever the caller passed.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_ProjectField15_16_15_16_2015(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.View], Module.Fields["FK11718"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11703"].FieldEdits());
        }
    }
}
