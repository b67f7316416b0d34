/*
 * Checks field FK30511 by giving the province, the ED visit setting and the first entry of field
 * FK30510 to the fiscal-year rule set's time method and including the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentTimeState : cState
    {
        #region Constructors 

        public NACRS_NonPhysicianInitialAssessmentTimeState(IModule module, bool externalOccurrence) : base(module, "FK30511", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30510 is the non-physician date state's key. That state also reads this field, so
            // date and time are checked against each other.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_NonPhysicianInitialAssessmentTime(Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30510"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
