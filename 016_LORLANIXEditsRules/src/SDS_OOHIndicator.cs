/*
 * Sends the FK21304 field set and the occurrence index to the fiscal-year OOH-indicator check,
 * which writes results into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_OOHIndicator : cState
{
    public SDS_OOHIndicator(IModule module, bool externalOccurrence) : base(module, "FK21320", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Skipped when Create finds no rule set.
        stateMethods?.SDS_OOHIndicator(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits());
    }
}
