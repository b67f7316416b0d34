/*
 * Calls SDS_ProjectDataField9 with the program setting, one FK20014 entry and the FK21703, FK21712
 * and FK21710 field sets. External occurrences are sent as index 0, and results go into
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question9 : cState
{
    public SDS_Question9(IModule module, bool externalOccurrence) : base(module, "FK21712", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // External occurrences always reach the callee as index 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The argument order matches SDS_Question8, with FK21712 in place of FK21711.
        stateMethods?.SDS_ProjectDataField9(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21712"].FieldEdits(),
            Module.Fields["FK21710"].FieldEdits());
    }
}
