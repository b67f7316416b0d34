/*
 * Passes the same FK21104 field set used by the diagnosis-code and diagnosis-cluster checks to the
 * fiscal-year diagnosis-type method. That method writes results into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisType : cState
{
    public SDS_DiagnosisType(IModule module, bool externalOccurrence) : base(module, "FK21105", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The call is skipped when no rule set exists.
        stateMethods?.SDS_DiagnosisType(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21104"].FieldEdits());
    }
}
