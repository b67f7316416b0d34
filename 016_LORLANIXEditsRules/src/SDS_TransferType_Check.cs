/*
 * This edit registers with the code string "TransferType_Check". It sends all FieldEdits of
 * FK20904, FK21003 and FK21105 to TransferType_Check, with no occurrence number, on the
 * fiscal-year rule object from DAD_EditMethodFactory. A null object skips the check.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferType_Check : cEdit
{
    public SDS_TransferType_Check(IModule module, bool externalOccurrence) : base(module, "TransferType_Check", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferType_Check(messages, Module.Fields["FK20904"].FieldEdits(), Module.Fields["FK21003"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
    }
}
