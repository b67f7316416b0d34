/*
 * Edit "10 00 52" sends the occurrence number and the FieldEdits of FK21104 to
 * DiagnosisCode_10_00_52. The call uses the rule object that DAD_EditMethodFactory returns for the
 * record's fiscal year, or does nothing when it is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_52 : cEdit
{
    public SDS_DiagnosisCode_10_00_52(IModule module, bool externalOccurrence) : base(module, "10 00 52", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_52(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits());
    }
}
