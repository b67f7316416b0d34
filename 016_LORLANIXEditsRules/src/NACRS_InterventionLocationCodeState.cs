/*
 * Checks field FK30811 one occurrence at a time. It passes the province, the ED visit setting and
 * every value of fields FK30806 and FK30804, and the fiscal-year rule set writes its findings into
 * stateResults directly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionLocationCodeState : cState
    {
        #region Constructors 

        public NACRS_InterventionLocationCodeState(IModule module, bool externalOccurrence) : base(module, "FK30811", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // For an external occurrence the number is set to 0 before the call.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If Create returns null, no check runs and nothing is added to stateResults.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionLocationCode(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30804"].FieldEdits());
        }

        #endregion 
    }
}
