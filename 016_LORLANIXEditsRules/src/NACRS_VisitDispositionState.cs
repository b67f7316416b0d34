/*
 * Checks field FK30409 by calling the fiscal-year rule set's disposition method with no arguments
 * and including the returned result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitDispositionState : cState
    {
        #region Constructors 

        public NACRS_VisitDispositionState(IModule module, bool externalOccurrence) : base(module, "FK30409", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Many states read the first entry of FK30409 as an input, but this check is given no
            // values.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_VisitDisposition();
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
