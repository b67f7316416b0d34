/*
 * Edit "09 01 05a" sends FieldEdit(1) of FK21003 to MainProviderType_09_01_05_A. The method runs
 * on the rule object DAD_EditMethodFactory builds for the record's fiscal year, and a null object
 * skips the check.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_05_A : cEdit
{
    public SDS_ProviderType_09_01_05_A(IModule module, bool externalOccurrence) : base(module, "09 01 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProviderType_09_01_05_A(messages, Module.Fields["FK21003"].FieldEdit(1));
    }
}
