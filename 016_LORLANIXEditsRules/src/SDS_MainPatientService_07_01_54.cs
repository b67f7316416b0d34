/*
 * Edit "07 01 54" sends MainPatientService_07_01_54 the record's FacilityState setting, the fiscal
 * year as an integer, and FieldEdit(1) of FK20903, FK20014 and FK20306. The call is skipped when
 * DAD_EditMethodFactory returns null for that fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_54 : cEdit
{
    public SDS_MainPatientService_07_01_54(IModule module, bool externalOccurrence) : base(module, "07 01 54", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FiscalYear is used twice here: once to pick the rule object, and once, turned into text
        // and parsed by cCommonMethods.ParseInteger, as a number the rule can compare.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainPatientService_07_01_54(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()), Module.Fields["FK20903"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));

    }
}
