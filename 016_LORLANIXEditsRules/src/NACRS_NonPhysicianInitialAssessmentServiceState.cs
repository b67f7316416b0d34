/*
 * Checks field FK30513 by calling the fiscal-year rule set's provider-service method with the
 * province, the ED visit setting and the first entry of field FK30511, then including the single
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentServiceState : cState
    {
        #region Constructors 

        public NACRS_NonPhysicianInitialAssessmentServiceState(IModule module, bool externalOccurrence) : base(module, "FK30513", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30511 is checked by its own state, which reads FK30510. If Create returns null, a
            // null result is passed to Include.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_NonPhysicianInitialAssessmentProviderService(Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30511"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
