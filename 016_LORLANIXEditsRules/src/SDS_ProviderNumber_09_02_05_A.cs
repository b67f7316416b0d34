/*
 * This edit registers with the code string "09 02 06a" and sends the occurrence number and all
 * FieldEdits of FK21004 to ProviderNumber_09_02_05_A. The call goes to the fiscal-year rule
 * object, and a null object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderNumber_09_02_05_A : cEdit
{
    public SDS_ProviderNumber_09_02_05_A(IModule module, bool externalOccurrence) : base(module, "09 02 06a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_09_02_05_A(messages, occurrenceNumber, Module.Fields["FK21004"].FieldEdits());
    }
}
