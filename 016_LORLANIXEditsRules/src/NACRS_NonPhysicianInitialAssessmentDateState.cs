/*
 * Checks field FK30510. The fiscal-year rule set gets the province, the ED visit setting and the
 * first entries of fields FK30417, FK30409, FK30603, FK30605 and FK30511, and the one result it
 * returns is included.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentDateState : cState
    {
        #region Constructors 

        public NACRS_NonPhysicianInitialAssessmentDateState(IModule module, bool externalOccurrence) : base(module, "FK30510", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30511 is the key of the non-physician time state, which reads FK30510 in turn.
            // Here FK30603 comes before FK30605 in the argument order.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_NonPhysicianInitialAssessmentDate(Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30603"].FieldEdit(1), Module.Fields["FK30605"].FieldEdit(1), Module.Fields["FK30511"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
