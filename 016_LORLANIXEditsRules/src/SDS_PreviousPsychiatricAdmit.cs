/*
 * Gets a returned verdict from the fiscal-year rule set built from the PERIODID, LHDID and
 * PROGRAMID record settings and the FK20903 field set, then adds it to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_PreviousPsychiatricAdmit : cState
{
    public SDS_PreviousPsychiatricAdmit(IModule module, bool externalOccurrence) : base(module, "FK21607", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // These are the same inputs as SDS_LegalStatusChange; Include receives null if Create
        // returns null.
        stateResults.Include(stateMethods?.SDS_PreviousPsychiatricAdmit(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20903"].FieldEdits()));
    }
}
