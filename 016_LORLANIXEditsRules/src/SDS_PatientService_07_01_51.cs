/*
 * Edit "07 01 51" sends PatientService_07_01_51 the occurrence number, all FieldEdits of FK20903
 * and FieldEdit(1) of FK20106. The call goes to the fiscal-year rule object and is skipped when
 * that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_PatientService_07_01_51 : cEdit
{
    public SDS_PatientService_07_01_51(IModule module, bool externalOccurrence) : base(module, "07 01 51", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientService_07_01_51(messages, occurrenceNumber, Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20106"].FieldEdit(1));

    }
}
