/*
 * Asks the fiscal-year rule set to judge the PERIODID and LHDID record settings, and adds the
 * returned value to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReferralSource : cState
{
    public SDS_ReferralSource(IModule module, bool externalOccurrence) : base(module, "FK21602", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // Include gets null when Create finds no rule set.
        stateResults.Include(stateMethods?.SDS_ReferralSource(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
