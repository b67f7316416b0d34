/*
 * Keyed to FK202223, this check calls the fiscal-year rule set's CCRS_DischargeDate_R4 with only
 * the module ID. It passes the result to stateResults.Include, and that result is null if Create
 * returns null.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_DischargeDate_R4 : cState
    {
        public CCRS_DischargeDate_R4(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202223", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DischargeDate_R4(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
