/*
 * Looks up the rule set for the record's fiscal year, asks it for a verdict on the period setting
 * and one FK20405 entry, and adds that returned verdict to the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AWOL : cState
{
    public SDS_AWOL(IModule module, bool externalOccurrence) : base(module, "FK21605", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // If Create returns null, the null-conditional call yields null and that null is what
        // Include receives.
        stateResults.Include(stateMethods?.SDS_AWOL(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.Fields["FK20405"].FieldEdit(1)));
    }
}
