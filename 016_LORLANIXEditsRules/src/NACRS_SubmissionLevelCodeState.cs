/*
 * Checks field FK30508 by calling the fiscal-year rule set's submission-level method with no
 * arguments and including the one result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_SubmissionLevelCodeState : cState
    {
        #region Constructors 

        public NACRS_SubmissionLevelCodeState(IModule module, bool externalOccurrence) : base(module, "FK30508", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No module, field or setting values are passed, so the result depends only on the
            // rule set chosen by fiscal year.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_SubmissionLevelCode();
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
