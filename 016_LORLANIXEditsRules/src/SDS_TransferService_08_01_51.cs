/*
 * Edit "08 01 51" sends TransferService_08_01_51 the occurrence number and FK20903 twice: as all
 * its FieldEdits and as FieldEdit(1). The call goes to the fiscal-year rule object and is skipped
 * if that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_51 : cEdit
{
    public SDS_TransferService_08_01_51(IModule module, bool externalOccurrence) : base(module, "08 01 51", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_51(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20903"].FieldEdit(1));
    }
}
