/*
 * Checks field FK30509. It gets the rule set for the record's fiscal year and passes it the module
 * ID, the record's ED visit setting and the first entry of field FK30417, then adds the single
 * result it gets back to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AccessPrimaryHealthCareCodeState : cState
    {
        #region Constructors 

        public NACRS_AccessPrimaryHealthCareCodeState(IModule module, bool externalOccurrence) : base(module, "FK30509", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Create chooses the rule set by fiscal year. If Create returns null, the ?. skips the
            // call and stateResult is left null.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AccessPrimaryHealthCareCode(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30417"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
