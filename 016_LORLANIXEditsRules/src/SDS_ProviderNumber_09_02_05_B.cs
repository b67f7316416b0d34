/*
 * This edit registers with the code string "09 02 06b" and sends the occurrence number and all
 * FieldEdits of FK21004 to ProviderNumber_09_02_05_B. The call goes to the fiscal-year rule
 * object, and a null object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderNumber_09_02_05_B : cEdit
{
    public SDS_ProviderNumber_09_02_05_B(IModule module, bool externalOccurrence) : base(module, "09 02 06b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_09_02_05_B(messages, occurrenceNumber, Module.Fields["FK21004"].FieldEdits());
    }
}
