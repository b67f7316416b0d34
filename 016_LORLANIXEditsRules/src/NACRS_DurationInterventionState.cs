/*
 * Checks field FK30822 one occurrence at a time. The fiscal-year rule set gets the results
 * collection, the occurrence number, the province, the ED visit setting, the registration date and
 * every value of fields FK30806 and FK30811, and it writes its own results into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DurationInterventionState : cState
    {
        #region Constructors 

        public NACRS_DurationInterventionState(IModule module, bool externalOccurrence) : base(module, "FK30822", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // For an external occurrence, 0 is passed whatever number the caller gave.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DurationIntervention(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.EDVisit], Module.ModuleElement.RecordElement[eRecordSettingKey.RegistrationDate], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30811"].FieldEdits());
        }

        #endregion 
    }
}
