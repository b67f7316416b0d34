/*
 * Validates one occurrence through the fiscal-year rule set using the four consecutive field sets
 * FK21304 to FK21307. The callee writes any result into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeDuration : cState
{
    public SDS_EpisodeDuration(IModule module, bool externalOccurrence) : base(module, "FK21308", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Create is called afresh on every Validate; a null result skips the check silently.
        stateMethods?.SDS_EpisodeDuration(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21305"].FieldEdits(),
            Module.Fields["FK21306"].FieldEdits(),
            Module.Fields["FK21307"].FieldEdits());
    }
}
