/*
 * Validates one occurrence with the record's search date as text and the FK21309 field set,
 * letting the fiscal-year rule set write results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_StatusAttribute : cState
{
    public SDS_StatusAttribute(IModule module, bool externalOccurrence) : base(module, "FK21311", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The '/' characters in the format become the current culture's date separator.
        stateMethods?.SDS_StatusAttribute(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"),
            Module.Fields["FK21309"].FieldEdits());
    }
}
