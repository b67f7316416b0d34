/*
 * Edit "09 01 60a" sends ProviderType_09_01_60_A an occurrence number and all FieldEdits of
 * FK21003 and FK20904, through the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_60_A : cEdit
{
    public SDS_ProviderType_09_01_60_A(IModule module, bool externalOccurrence) : base(module, "09 01 60a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // An external-occurrence edit always hands the rule occurrence 0, whatever number the
        // caller gave. The reset has to run before the call below.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_60_A(messages, occurrenceNumber, Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
    }
}
