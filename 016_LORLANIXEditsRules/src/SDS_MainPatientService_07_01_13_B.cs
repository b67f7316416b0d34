/*
 * Edit code "07 01 13b" sends FieldEdit(1) of FK20903, FK20014 and FK20306 to
 * MainPatientService_07_01_13_B, with no occurrence number. The method runs on the fiscal-year
 * rule object from DAD_EditMethodFactory, and a null object skips the check.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_MainPatientService_07_01_13_B : cEdit
{
    public SDS_MainPatientService_07_01_13_B(IModule module, bool externalOccurrence) : base(module, "07 01 13b", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainPatientService_07_01_13_B(messages, Module.Fields["FK20903"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));

    }
}
