/*
 * Checks field FK30503 by passing the ED visit setting and the first entries of fields FK30417,
 * FK30409 and FK30502 to the fiscal-year rule set's time method and including the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PhysicianInitialAssessmentTimeState : cState
    {
        #region Constructors 

        public NACRS_PhysicianInitialAssessmentTimeState(IModule module, bool externalOccurrence) : base(module, "FK30503", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30502 is the physician date state's key, and that state reads FK30503 back.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PhysicianInitialAssessmentTime(Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30502"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
