/*
 * Keyed to FK202221, this check has no submission-type gate. It calls the fiscal-year rule set's
 * CCRS_DischargeFacilityLevelCare_R3a with the module ID and hands the result, possibly null, to
 * stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_DischargeFacilityLevelCare_R3a : cState
    {
        public CCRS_DischargeFacilityLevelCare_R3a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202221", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DischargeFacilityLevelCare_R3a(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
