/*
 * Runs the K2a state check for the fiscal year of the module's record, passing only the module ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Height_K2a : cState
    {
        public CCRS_Height_K2a(IModule module, bool externalOccurrence) : base(module, "FK201512", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Create's result may be null, and then stateResult is null as well.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Height_K2a(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
