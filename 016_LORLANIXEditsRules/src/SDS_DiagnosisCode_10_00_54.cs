/*
 * Edit "10 00 54" sends the occurrence number and all FieldEdits of FK21104 and FK21105 to
 * DiagnosisCode_10_00_54. The call goes to the fiscal-year rule object from DAD_EditMethodFactory,
 * and a null object skips the check.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_54 : cEdit
{
    public SDS_DiagnosisCode_10_00_54(IModule module, bool externalOccurrence) : base(module, "10 00 54", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_54(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
    }
}
