/*
 * Calls SDS_ProjectDataField8 with the program setting, one FK20014 entry and the FK21703, FK21711
 * and FK21710 field sets. External occurrences are sent as index 0, and the callee writes results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question8 : cState
{
    public SDS_Question8(IModule module, bool externalOccurrence) : base(module, "FK21711", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // Whatever index the caller gave, an external occurrence is validated as 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // FK21710, the key of SDS_Question7, is passed after this class's own field.
        stateMethods?.SDS_ProjectDataField8(
            stateResults,
            occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21711"].FieldEdits(),
            Module.Fields["FK21710"].FieldEdits());
    }
}
