/*
 * Checks field FK30307 with the fiscal-year rule set's date-left method. It passes the module ID,
 * the ED visit setting and the first entries of fields FK30409 and FK30308, then includes the
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DatePatientLeftEDState : cState
    {
        #region Constructors 

        public NACRS_DatePatientLeftEDState(IModule module, bool externalOccurrence) : base(module, "FK30307", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30308 is the key of the time-left state, which reads FK30307 in turn, so date and
            // time each see the other.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DateLeftED(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30308"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
