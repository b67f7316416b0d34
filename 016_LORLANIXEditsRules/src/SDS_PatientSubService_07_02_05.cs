/*
 * Edit "07 02 05" sends the occurrence number and all FieldEdits of FK20903 to
 * PatientSubService_07_02_05. The call goes to the fiscal-year rule object from
 * DAD_EditMethodFactory and is skipped when that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_PatientSubService_07_02_05 : cEdit
{
    public SDS_PatientSubService_07_02_05(IModule module, bool externalOccurrence) : base(module, "07 02 05", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientSubService_07_02_05(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits());

    }
}
