/*
 * Checks field FK30415 by calling the fiscal-year rule set's helmet method with the module ID, the
 * ED visit setting and every value of field FK30704, then including the single result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HelmetIndicatorState : cState
    {
        #region Constructors 

        public NACRS_HelmetIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK30415", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // These are the same three inputs the seatbelt state passes when it checks FK30414.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_HelmetIndicator(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30704"].FieldEdits());
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
