/*
 * Edit "10 00 63" sends the occurrence number and the FieldEdits of FK21104 to
 * DiagnosisCode_10_00_63. The call uses the rule object DAD_EditMethodFactory returns for the
 * record's fiscal year, or does nothing when it is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_63 : cEdit
{
    public SDS_DiagnosisCode_10_00_63(IModule module, bool externalOccurrence) : base(module, "10 00 63", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_63(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits());
    }
}
