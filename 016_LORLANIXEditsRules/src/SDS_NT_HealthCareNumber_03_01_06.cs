/*
 * Runs check "03 01 06 NT" on FK20102 and FK20107, along with FK20014 and the record's TYPE
 * setting passed as stored, using the edit object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_NT_HealthCareNumber_03_01_06 : cEdit
    {
        public SDS_NT_HealthCareNumber_03_01_06(IModule module, bool externalOccurrence) : base(module, "03 01 06 NT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // If the factory returns null for this fiscal year, the check is skipped and no
            // message is added.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.NT_HealthCareNumber_03_01_06(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.TYPE], Module.Fields["FK20102"].FieldEdit(1), Module.Fields["FK20107"].FieldEdit(1));
        }
    }
}
