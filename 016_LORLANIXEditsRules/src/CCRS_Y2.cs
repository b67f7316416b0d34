/*
 * Keyed to FK200102, this check works like CCRS_Y1. It calls the parameterless CCRS_Y2 on the rule
 * set chosen by fiscal year and includes whatever it returns, null when Create finds no rule set.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Y2 : cState
    {
        public CCRS_Y2(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK200102", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Y2();
            stateResults.Include(stateResult);
        }
    }
}
