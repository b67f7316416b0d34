/*
 * Runs check "03 01 09 YT", which takes the same inputs as 03 01 06 YT (FK20014, TYPE setting,
 * FK20102, FK20107) but calls its own edit method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_HealthCareNumber_03_01_09 : cEdit
    {
        public SDS_YT_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence) : base(module, "03 01 09 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // If the factory yields null for this fiscal year, the call is skipped and no message
            // is recorded.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_HealthCareNumber_03_01_09(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.TYPE], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
    }
}
