/*
 * Edit code "10 00 60a" sends the occurrence number and all FieldEdits of FK21104 and FK21105 to
 * DiagnosisCode_10_00_60_A. The rule object comes from DAD_EditMethodFactory for the record's
 * fiscal year, and the call is skipped when it is null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_00_60_A : cEdit
{
    public SDS_DiagnosisCode_10_00_60_A(IModule module, bool externalOccurrence) : base(module, "10 00 60a", externalOccurrence)
    {   
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_60_A(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
    }
}
