/*
 * Calls the rule set's SDS_ProjectDataField1 for one occurrence with the program setting, one
 * FK20014 entry and the FK21703 and FK21704 field sets. Results are written into stateResults by
 * the callee.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question1 : cState
{
    public SDS_Question1(IModule module, bool externalOccurrence) : base(module, "FK21704", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // With ExternalOccurrence set, every call reaches the callee with occurrence 0; for
        // example, 2 becomes 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Only FK20014 is narrowed to FieldEdit(1).
        stateMethods?.SDS_ProjectDataField1(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21704"].FieldEdits());
    }
}
