/*
 * Edit "08 03 16" sends the occurrence number and all FieldEdits of FK20905 and FK20903 to
 * TransferDays_08_03_16. The call goes to the rule object DAD_EditMethodFactory creates for the
 * record's fiscal year, and a null object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferDays_08_03_16 : cEdit
{
    public SDS_TransferDays_08_03_16(IModule module, bool externalOccurrence) : base(module, "08 03 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferDays_08_03_16(messages, occurrenceNumber, Module.Fields["FK20905"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
    }
}
