/*
 * Runs edit TW10000007 by fetching the method set for the record's fiscal year and passing it the
 * FieldEdits() result of FK21102.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisMaxOccurrence_TW10000007 : cEdit
{
    public SDS_DiagnosisMaxOccurrence_TW10000007(IModule module, bool externalOccurrence) : base(module, "TW10000007", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the call through ?., and the field lookup in the argument list
        // is then not evaluated either.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisMaxOccurrence_TW10000007(messages,
            Module.Fields["FK21102"].FieldEdits());
    }
}
