/*
 * Checks one occurrence through the fiscal-year rule set using five field sets: FK21304, FK21309,
 * FK21311, FK21320 and FK21314. The callee puts its findings in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeEndDate : cState
{
    public SDS_EpisodeEndDate(IModule module, bool externalOccurrence) : base(module, "FK21306", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // FK21314 is passed last, out of numeric order, so it must stay in that slot.
        stateMethods?.SDS_EpisodeEndDate(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21314"].FieldEdits());
    }
}
