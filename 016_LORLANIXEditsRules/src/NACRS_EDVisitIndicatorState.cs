/*
 * Checks field FK30417 by giving the record's ED visit setting to the fiscal-year rule set's
 * indicator method and including the single result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_EDVisitIndicatorState : cState
    {
        #region Constructors 

        public NACRS_EDVisitIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK30417", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The access, physician-assessment and non-physician-assessment states all read the
            // first entry of FK30417 as one of their inputs.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDVisitIndicator(Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit]);
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
