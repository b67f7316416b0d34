/*
 * Edit "09 03 05b" sends the caller's occurrence number unchanged, plus all FieldEdits of FK21005
 * and FK21003, to ProviderService_09_03_05_B. The call goes to the fiscal-year rule object and is
 * skipped if that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderService_09_03_05_B : cEdit
{
    public SDS_ProviderService_09_03_05_B(IModule module, bool externalOccurrence) : base(module, "09 03 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_B(messages, occurrenceNumber, Module.Fields["FK21005"].FieldEdits(), Module.Fields["FK21003"].FieldEdits());
    }
}
