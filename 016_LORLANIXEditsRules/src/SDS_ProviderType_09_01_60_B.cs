/*
 * Edit "09 01 60b" sends ProviderType_09_01_60_B an occurrence number and all FieldEdits of
 * FK21003 and FK20904. The method runs on the rule object DAD_EditMethodFactory builds for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_ProviderType_09_01_60_B : cEdit
{
    public SDS_ProviderType_09_01_60_B(IModule module, bool externalOccurrence) : base(module, "09 01 60b", externalOccurrence)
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

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_60_B(messages, occurrenceNumber, Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
    }
}
