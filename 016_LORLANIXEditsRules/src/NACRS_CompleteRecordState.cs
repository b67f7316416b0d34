/*
 * Checks field FK30416 by handing the module ID to the fiscal-year rule set's complete-record
 * method and adding the one result it returns to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_CompleteRecordState : cState
    {
        #region Constructors 

        public NACRS_CompleteRecordState(IModule module, bool externalOccurrence) : base(module, "FK30416", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // When no rule set matches the fiscal year, the ?. yields null and that null is what
            // Include receives.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_CompleteRecord(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
