/*
 * Edit "09 01 52b" sends all FieldEdits of FK21003 and FK20904 to ProviderType_09_01_52_B. No
 * occurrence number is passed. The method runs on the rule object DAD_EditMethodFactory creates
 * for the record's fiscal year, and a null object means no check.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_52_B : cEdit
{
    public SDS_ProviderType_09_01_52_B(IModule module, bool externalOccurrence) : base(module, "09 01 52b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_52_B(messages, Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
    }
}
