/*
 * Edit "10 00 62" sends DiagnosisCode_10_00_62 the occurrence number and FK21104 twice, as
 * FieldEdit(1) and as all its FieldEdits, plus all FieldEdits of FK21105. The call goes to the
 * fiscal-year rule object and is skipped if that is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_62 : cEdit
{
    public SDS_DiagnosisCode_10_00_62(IModule module, bool externalOccurrence) : base(module, "10 00 62", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_62(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
    }
}
