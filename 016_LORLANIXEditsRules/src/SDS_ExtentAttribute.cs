/*
 * Validates one occurrence using the record's search date as text plus the FK21309 field set. The
 * fiscal-year rule set writes its outcome to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ExtentAttribute : cState
{
    public SDS_ExtentAttribute(IModule module, bool externalOccurrence) : base(module, "FK21313", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The format gives a four-digit year and two-digit month and day; each '/' is the current
        // culture's date separator.
        stateMethods?.SDS_ExtentAttribute(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"),
            Module.Fields["FK21309"].FieldEdits());
    }
}
