/*
 * Runs the K3b_FA state check from the fiscal-year method set, passing only the module ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_WeightGain_K3b_FA : cState
    {
        public CCRS_WeightGain_K3b_FA(IModule module, bool externalOccurrence) : base(module, "FK201516", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No AssessmentType test is made here before the call, and a null method set gives a
            // null result.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_WeightGain_K3b_FA(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
