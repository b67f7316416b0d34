/*
 * Checks field FK30308 with the fiscal-year rule set's time-left method. It passes the module ID,
 * the ED visit setting and the first entry of field FK30307, then includes the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_TimePatientLeftEDState : cState
    {
        #region Constructors 

        public NACRS_TimePatientLeftEDState(IModule module, bool externalOccurrence) : base(module, "FK30308", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30307 is the date-left state's key, and that state reads FK30308 back.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_TimeLeftED(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30307"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
