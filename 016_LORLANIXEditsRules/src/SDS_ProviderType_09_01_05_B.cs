/*
 * Edit "09 01 05b" sends the occurrence number and all FieldEdits of FK21003 and FK21004 to
 * ProviderType_09_01_05_B. The call goes to the rule object DAD_EditMethodFactory creates for the
 * record's fiscal year, and nothing runs when that object is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_05_B : cEdit
{
    public SDS_ProviderType_09_01_05_B(IModule module, bool externalOccurrence) : base(module, "09 01 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_05_B(messages, occurrenceNumber, Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK21004"].FieldEdits());
    }
}
