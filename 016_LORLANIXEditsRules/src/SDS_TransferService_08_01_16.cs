/*
 * Edit "08 01 16" sends the occurrence number and all FieldEdits of FK20903 and FK20905 to
 * TransferService_08_01_16. The call goes to the rule object DAD_EditMethodFactory builds for the
 * record's fiscal year, and a null object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_16 : cEdit
{
    public SDS_TransferService_08_01_16(IModule module, bool externalOccurrence) : base(module, "08 01 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_16(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20905"].FieldEdits());
    }
}
