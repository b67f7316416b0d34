/*
 * Validates edit "03 01 06 NL" by giving the fiscal-year edit methods FK10014, the record's
 * Language setting, FK10102 and FK10107.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_HealthCareNumber_03_01_06 : cEdit
    {
        public DAD_NL_HealthCareNumber_03_01_06(IModule module, bool externalOccurrence)
            : base(module, "03 01 06 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If Create returns null, the null-conditional call skips the edit and no message is
            // added. occurrenceNumber is not used.
            mod?.NL_HealthCareNumber_03_01_06(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Language], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
    }
}
