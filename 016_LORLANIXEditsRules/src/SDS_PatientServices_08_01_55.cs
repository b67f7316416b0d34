/*
 * Edit "08 01 55" sends all FieldEdits of FK20903 to PatientServices_08_01_55, with no occurrence
 * number. The method runs on the fiscal-year rule object from DAD_EditMethodFactory, and a null
 * object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_PatientServices_08_01_55 : cEdit
{
    public SDS_PatientServices_08_01_55(IModule module, bool externalOccurrence) : base(module, "08 01 55", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientServices_08_01_55(messages, Module.Fields["FK20903"].FieldEdits());

    }
}
