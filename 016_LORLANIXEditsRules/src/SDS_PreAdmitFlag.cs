/*
 * Checks one occurrence through the fiscal-year rule set using the program setting and the FK21304
 * and FK21320 field sets. The callee writes results directly into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_PreAdmitFlag : cState
{
    public SDS_PreAdmitFlag(IModule module, bool externalOccurrence) : base(module, "FK21323", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // When ExternalOccurrence is true, the index passed on is forced to 0, so the caller's
        // value is discarded.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethods?.SDS_PreAdmitFlag(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits());
    }
}
