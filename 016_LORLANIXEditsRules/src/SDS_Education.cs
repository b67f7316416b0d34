/*
 * Asks the fiscal-year rule set to judge the record's PERIODID and LHDID settings, and includes
 * the value it returns in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Education : cState
{
    public SDS_Education(IModule module, bool externalOccurrence) : base(module, "FK21611", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // A missing rule set leads to Include(null), not to skipping the call.
        stateResults.Include(stateMethods?.SDS_Education(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
