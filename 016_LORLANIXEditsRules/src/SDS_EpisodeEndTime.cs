/*
 * Sends the same five field sets as the end-date check (FK21304, FK21309, FK21311, FK21320,
 * FK21314) to the fiscal-year end-time method, which records results itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeEndTime : cState
{
    public SDS_EpisodeEndTime(IModule module, bool externalOccurrence) : base(module, "FK21307", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The arguments are positional; nothing is called when Create returns null.
        stateMethods?.SDS_EpisodeEndTime(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21314"].FieldEdits());
    }
}
