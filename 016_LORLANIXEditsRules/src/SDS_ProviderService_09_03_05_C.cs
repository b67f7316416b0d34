/*
 * Edit "09 03 05c" sends ProviderService_09_03_05_C an occurrence number, the FacilityState
 * setting, and all FieldEdits of FK21005 and FK21003.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderService_09_03_05_C : cEdit
{
    public SDS_ProviderService_09_03_05_C(IModule module, bool externalOccurrence) : base(module, "09 03 05c", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // For an edit built as an external occurrence, the occurrence number is overwritten with 0
        // before the rule call reads it.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_C(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK21005"].FieldEdits(), Module.Fields["FK21003"].FieldEdits());
    }
}
