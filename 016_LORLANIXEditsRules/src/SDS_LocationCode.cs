/*
 * Checks one occurrence through the fiscal-year rule set with FK21304, FK21309, FK21311 and
 * FK21320. That is the end-date set without FK21314, which is this class's own key. Results are
 * written by the callee.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_LocationCode : cState
{
    public SDS_LocationCode(IModule module, bool externalOccurrence) : base(module, "FK21314", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // No call happens when Create returns null.
        stateMethods?.SDS_LocationCode(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits());
    }
}
