/*
 * Runs the K2b state check for the fiscal year of the module's record, passing only the module ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Weight_K2b : cState
    {
        public CCRS_Weight_K2b(IModule module, bool externalOccurrence) : base(module, "FK201513", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Create's result may be null, and then stateResult is null as well.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Weight_K2b(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
