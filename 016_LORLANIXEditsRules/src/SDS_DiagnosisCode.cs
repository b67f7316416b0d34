/*
 * Hands the FK21104 field set and the occurrence index to the fiscal-year rule set's
 * diagnosis-code check, which records its outcome in stateResults directly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode : cState
{
    public SDS_DiagnosisCode(IModule module, bool externalOccurrence) : base(module, "FK21104", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The null-conditional call does nothing when Create returns null.
        stateMethods?.SDS_DiagnosisCode(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21104"].FieldEdits());
    }
}
