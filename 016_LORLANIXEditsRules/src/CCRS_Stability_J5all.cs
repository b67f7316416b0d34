/*
 * Runs the J5all state check with only the module ID. Its key, FK201472, is the field read by the
 * J5a to J5c rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Stability_J5all : cState
    {
        public CCRS_Stability_J5all(IModule module, bool externalOccurrence) : base(module, "FK201472", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Stability_J5all(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
