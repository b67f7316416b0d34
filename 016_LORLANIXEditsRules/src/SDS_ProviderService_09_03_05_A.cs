/*
 * Edit "09 03 05a" sends ProviderService_09_03_05_A an occurrence number, the FacilityState
 * setting, and all FieldEdits of FK21005 and FK21003.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderService_09_03_05_A : cEdit
{
    public SDS_ProviderService_09_03_05_A(IModule module, bool externalOccurrence) : base(module, "09 03 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When externalOccurrence was true at construction, the rule receives occurrence 0 in
        // place of the caller's number. This assignment must come before the call that reads it.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK21005"].FieldEdits(), Module.Fields["FK21003"].FieldEdits());
    }
}
