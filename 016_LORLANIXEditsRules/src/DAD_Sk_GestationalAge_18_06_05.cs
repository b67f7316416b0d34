/*
 * Validates edit "18 06 05 SK B" by passing FK10014, the record's ViewName setting and FK11907 to
 * the edit methods picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Sk_GestationalAge_18_06_05 : cEdit
    {
        public DAD_Sk_GestationalAge_18_06_05(IModule module, bool externalOccurrence)
            : base(module, "18 06 05 SK B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is ignored, and a null from Create skips the check.
            mod?.SK_GestationalAge_18_06_05(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11907"].FieldEdit(1));
        }
    }
}
