/*
 * Validates one occurrence using the record's search date as text together with the FK21309 field
 * set, and lets the fiscal-year rule set write results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_LocationAttribute : cState
{
    public SDS_LocationAttribute(IModule module, bool externalOccurrence) : base(module, "FK21312", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The "yyyy/MM/dd" pattern emits the culture's date separator wherever '/' appears.
        stateMethods?.SDS_LocationAttribute(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"),
            Module.Fields["FK21309"].FieldEdits());
    }
}
