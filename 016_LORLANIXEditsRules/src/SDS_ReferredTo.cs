/*
 * Gets a returned verdict from the fiscal-year rule set based on the period setting and one
 * FK20405 entry, then includes it in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ReferredTo : cState
{
    public SDS_ReferredTo(IModule module, bool externalOccurrence) : base(module, "FK21608", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // The inputs are the same as in SDS_AWOL and SDS_Suicide; Include receives null if no rule
        // set exists.
        stateResults.Include(stateMethods?.SDS_ReferredTo(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.Fields["FK20405"].FieldEdit(1)));
    }
}
