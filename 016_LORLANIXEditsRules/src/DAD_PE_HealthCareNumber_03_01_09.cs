/*
 * Checks edit "03 01 09 PE" by giving the fiscal-year edit methods FK10014, the record's Language
 * setting, FK10102, FK10103 and FK10107.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_HealthCareNumber_03_01_09 : cEdit
    {
        public DAD_PE_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence)
            : base(module, "03 01 09 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Unlike "03 01 09a BC", this call passes no FK10306. occurrenceNumber is ignored, and
            // a null from Create skips the check.
            mod?.PE_HealthCareNumber_03_01_09(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Language], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10103"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
    }
}
