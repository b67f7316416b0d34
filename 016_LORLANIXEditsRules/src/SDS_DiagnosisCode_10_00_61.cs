/*
 * Edit "10 00 61" sends the occurrence number and all FieldEdits of FK21104 and FK21105 to
 * DiagnosisCode_10_00_61. The call goes to the rule object DAD_EditMethodFactory builds for the
 * record's fiscal year, and a null object skips it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_61 : cEdit
{
    public SDS_DiagnosisCode_10_00_61(IModule module, bool externalOccurrence) : base(module, "10 00 61", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_61(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
    }
}
