/*
 * Edit "03 01 09a BC" sends six inputs to the fiscal-year edit methods: FK10014, the record's
 * Language setting, FK10102, FK10103, FK10107 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_HealthCareNumber_03_01_09_B_2015 : cEdit
    {
        public DAD_BC_HealthCareNumber_03_01_09_B_2015(IModule module, bool externalOccurrence)
            : base(module, "03 01 09a BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The Language value is read from the record settings rather than from a field, and it
            // sits between FK10014 and FK10102 in the argument list.
            mod?.BC_HealthCareNumber_03_01_09_B_2015(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Language], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10103"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
