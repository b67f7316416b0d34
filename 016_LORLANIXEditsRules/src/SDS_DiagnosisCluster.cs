/*
 * Runs the fiscal-year diagnosis-cluster check for one occurrence and passes only the FK21104
 * field set. Any outcome is written into stateResults by the callee.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCluster : cState
{
    public SDS_DiagnosisCluster(IModule module, bool externalOccurrence) : base(module, "FK21106", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Nothing runs if Create finds no rule set.
        stateMethods?.SDS_DiagnosisCluster(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21104"].FieldEdits());
    }
}
