/*
 * Keyed to FK202111, this check calls the fiscal-year rule set's CCRS_OverallChange_Q2 with the
 * module ID and includes the result. Unlike Q1b and Q1c, it has no "FA" gate, so it acts on every
 * submission type.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_OverallChange_Q2 : cState
    {
        public CCRS_OverallChange_Q2(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202111", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OverallChange_Q2(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
