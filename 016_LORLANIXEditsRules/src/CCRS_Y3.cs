/*
 * Keyed to FK200153, this check calls the parameterless CCRS_Y3 on the fiscal-year rule set and
 * includes the result. It passes neither the module ID nor any field values to that method.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Y3 : cState
    {
        public CCRS_Y3(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK200153", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Y3();
            stateResults.Include(stateResult);
        }
    }
}
