/*
 * Checks the record's PERIODID and LHDID settings through the fiscal-year rule set. The rule
 * method returns its outcome, and this class passes that outcome on to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AdmitMethod : cState
{
    public SDS_AdmitMethod(IModule module, bool externalOccurrence) : base(module, "FK21603", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // When no rule set exists for the year, Include is called with null rather than skipped.
        stateResults.Include(stateMethods?.SDS_AdmitMethod(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
