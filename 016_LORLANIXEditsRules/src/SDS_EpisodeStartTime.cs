/*
 * Validates one occurrence through the fiscal-year start-time method with five field sets,
 * FK21304, FK21309, FK21311, FK21320 and FK21314, matching the end-date and end-time checks.
 * Results go into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeStartTime : cState
{
    public SDS_EpisodeStartTime(IModule module, bool externalOccurrence) : base(module, "FK21305", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // FK21314 comes last; reordering would shift the values the callee sees.
        stateMethods?.SDS_EpisodeStartTime(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21314"].FieldEdits());
    }
}
