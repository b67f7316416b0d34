/*
 * Checks field FK30502. It passes the ED visit setting and the first entries of fields FK30417,
 * FK30605, FK30603, FK30409 and FK30503 to the fiscal-year rule set, then includes the single
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PhysicianInitialAssessmentDateState : cState
    {
        #region Constructors 

        public NACRS_PhysicianInitialAssessmentDateState(IModule module, bool externalOccurrence) : base(module, "FK30502", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30605 comes before FK30603 here, the reverse of the non-physician date call, so
            // each position must match this rule method's parameters.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PhysicianInitialAssessmentDate(Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30605"].FieldEdit(1), Module.Fields["FK30603"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30503"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
