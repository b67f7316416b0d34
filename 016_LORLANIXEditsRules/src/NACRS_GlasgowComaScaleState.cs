/*
 * Checks field FK30413 by calling the fiscal-year rule set's coma-scale method with the module ID,
 * the ED visit setting, the age in years and every value of field FK30704, then including the one
 * result it returns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_GlasgowComaScaleState : cState
    {
        #region Constructors 

        public NACRS_GlasgowComaScaleState(IModule module, bool externalOccurrence) : base(module, "FK30413", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // All FK30704 values go in one call, and the call gives back a single result.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_GlasgowComaScale(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears], Module.Fields["FK30704"].FieldEdits());
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
