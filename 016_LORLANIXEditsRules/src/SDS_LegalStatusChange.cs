/*
 * Asks the fiscal-year rule set for a verdict built from the PERIODID, LHDID and PROGRAMID record
 * settings and the FK20903 field set. The verdict is then added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_LegalStatusChange : cState
{
    public SDS_LegalStatusChange(IModule module, bool externalOccurrence) : base(module, "FK21604", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        
        // The rule method returns its outcome rather than taking stateResults, and Include
        // receives null when no rule set exists.
        stateResults.Include(stateMethods?.SDS_LegalStatusChange(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK20903"].FieldEdits()));
    }
}
