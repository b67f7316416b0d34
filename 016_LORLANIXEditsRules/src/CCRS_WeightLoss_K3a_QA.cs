/*
 * Runs the K3a_QA state check from the fiscal-year method set, passing only the module ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_WeightLoss_K3a_QA : cState
    {
        public CCRS_WeightLoss_K3a_QA(IModule module, bool externalOccurrence) : base(module, "FK201515", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No AssessmentType test is made here before the call, and a null method set gives a
            // null result.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_WeightLoss_K3a_QA(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
