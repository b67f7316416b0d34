/*
 * Passes only the FK21309 field set and the occurrence index to the fiscal-year start-date check,
 * which writes into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeStartDate : cState
{
    public SDS_EpisodeStartDate(IModule module, bool externalOccurrence) : base(module, "FK21304", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Skipped entirely when no rule set exists for the year.
        stateMethods?.SDS_EpisodeStartDate(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21309"].FieldEdits());
    }
}
