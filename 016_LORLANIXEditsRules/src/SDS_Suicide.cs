/*
 * Asks the fiscal-year rule set for a verdict on the period setting and one FK20405 entry, then
 * adds it to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Suicide : cState
{
    public SDS_Suicide(IModule module, bool externalOccurrence) : base(module, "FK21606", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // If Create gives null, Include is still called, with null.
        stateResults.Include(stateMethods?.SDS_Suicide(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.Fields["FK20405"].FieldEdit(1)));
    }
}
