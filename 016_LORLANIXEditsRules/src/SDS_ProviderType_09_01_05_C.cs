/*
 * Edit "09 01 05c" sends ProviderType_09_01_05_C the occurrence number, the record's FacilityState
 * setting, and all FieldEdits of FK21003 and FK21005. The call goes to the fiscal-year rule object
 * from DAD_EditMethodFactory and is skipped when that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_05_C : cEdit
{
    public SDS_ProviderType_09_01_05_C(IModule module, bool externalOccurrence) : base(module, "09 01 05c", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK21005"].FieldEdits());
    }
}
