/*
 * Keyed to FK200014, this check calls the fiscal-year rule set's parameterless CCRS_Y1. The module
 * affects it only through which fiscal year picks the rule set, and the result is passed to
 * stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Y1 : cState
    {
        public CCRS_Y1(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK200014", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Y1();
            stateResults.Include(stateResult);
        }
    }
}
