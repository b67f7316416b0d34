/*
 * Checks field FK30408 by calling the fiscal-year rule set's contact-mode method with the module
 * ID alone and including the one result it returns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitContactModeState : cState
    {
        #region Constructors 

        public NACRS_VisitContactModeState(IModule module, bool externalOccurrence) : base(module, "FK30408", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If Create returns null, Include receives a null result.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ContactMode(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
