/*
 * Edit "08 01 05a" sends TransferService_08_01_05_A an occurrence number, all FieldEdits of
 * FK20903 and FieldEdit(1) of FK20014.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_05_A : cEdit
{
    public SDS_TransferService_08_01_05_A(IModule module, bool externalOccurrence) : base(module, "08 01 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // For an edit constructed with externalOccurrence true, the occurrence number becomes 0
        // before the rule reads it.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_05_A(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20014"].FieldEdit(1));
    }
}
