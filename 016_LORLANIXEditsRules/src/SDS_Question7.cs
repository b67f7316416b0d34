/*
 * Calls SDS_ProjectDataField7 with the program setting, one FK20014 entry and the FK21703, FK21710
 * and FK21704 field sets. External occurrences are sent as index 0, and the callee writes results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question7 : cState
{
    public SDS_Question7(IModule module, bool externalOccurrence) : base(module, "FK21710", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // Any incoming occurrence number is replaced by 0 when ExternalOccurrence is true.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // FK21704 comes last, after this class's own FK21710.
        stateMethods?.SDS_ProjectDataField7(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21710"].FieldEdits(),
            Module.Fields["FK21704"].FieldEdits());
    }
}
