/*
 * Checks field FK30414 by calling the fiscal-year rule set's seatbelt method with the module ID,
 * the ED visit setting and every value of field FK30704, then including the single result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_SeatbeltIndicatorState : cState
    {
        #region Constructors 

        public NACRS_SeatbeltIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK30414", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // These inputs match the helmet state, which checks FK30415.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_SeatbeltIndicator(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30704"].FieldEdits());
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
