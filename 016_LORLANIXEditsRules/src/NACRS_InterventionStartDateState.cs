/*
 * Checks field FK30804 one occurrence at a time. It passes the registration date, every FK30805
 * value, the first FK30704 entry and the institution submit level, and the fiscal-year rule set
 * reports into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDateState : cState
    {
        #region Constructors 

        public NACRS_InterventionStartDateState(IModule module, bool externalOccurrence) : base(module, "FK30804", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // An external occurrence is checked as occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The submit level is the last argument here, unlike most sibling calls; each position
            // must match the rule method's parameter order.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionStartDate(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.RegistrationDate], Module.Fields["FK30805"].FieldEdits(), Module.Fields["FK30704"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel]);
        }

        #endregion 
    }
}
