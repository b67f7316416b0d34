/*
 * Checks field FK30405 by calling the fiscal-year rule set's MIS-code method with no arguments and
 * including the single result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitMISCodeState : cState
    {
        #region Constructors 

        public NACRS_VisitMISCodeState(IModule module, bool externalOccurrence) : base(module, "FK30405", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Only the fiscal year affects which method runs here.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_VisitMISCode();
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
