/*
 * Validates edit "18 09 16 NL" by passing FK10014, the record's ViewName setting and FK11911 to
 * the edit methods chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_BreastfeedingDischarge_18_09_16 : cEdit
    {
        public DAD_NL_BreastfeedingDischarge_18_09_16(IModule module, bool externalOccurrence)
            : base(module, "18 09 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is not used, and each field is read only through FieldEdit(1).
            mod?.NL_BreastfeedingDischarge_18_09_16(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11911"].FieldEdit(1));
        }
    }
}
