/*
 * Edit "08 01 05b" sends the caller's occurrence number unchanged, plus all FieldEdits of FK20903,
 * to TransferService_08_01_05_B. The call goes to the fiscal-year rule object and is skipped if
 * that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_05_B : cEdit
{
    public SDS_TransferService_08_01_05_B(IModule module, bool externalOccurrence) : base(module, "08 01 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_05_B(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits());
    }
}
