/*
 * Sends only the FK21304 field set and the occurrence index to the fiscal-year check, which writes
 * any result into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_UnplanReturnToLocation : cState
{
    public SDS_UnplanReturnToLocation(IModule module, bool externalOccurrence) : base(module, "FK21322", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // No call happens when no rule set matches the record's fiscal year.
        stateMethods?.SDS_UnplanReturnToLocation(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits());
    }
}
