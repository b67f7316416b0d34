/*
 * Runs the K1all state check with only the module ID. Its key, FK201503, is the field read by the
 * K1a, K1b and K1c rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Problem_K1all : cState
    {
        public CCRS_Problem_K1all(IModule module, bool externalOccurrence) : base(module, "FK201503", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Problem_K1all(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
