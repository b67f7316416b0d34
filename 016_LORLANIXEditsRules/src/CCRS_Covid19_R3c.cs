/*
 * Keyed to FK202224, this check calls the fiscal-year rule set's CCRS_Covid19_R3c method with the
 * module ID and FieldEdit(1) of FK202223, the field CCRS_DischargeDate_R4 is keyed to, then hands
 * the result to stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Covid19_R3c : cState
    {
        public CCRS_Covid19_R3c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202224", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Covid19_R3c(Module.ModuleElement.ModuleID, Module.Fields["FK202223"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
