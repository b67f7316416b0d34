/*
 * Checks field FK30805 one occurrence at a time by passing every FK30804 value and the institution
 * submit level to the fiscal-year rule set, which adds its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartTimeState : cState
    {
        #region Constructors 

        public NACRS_InterventionStartTimeState(IModule module, bool externalOccurrence) : base(module, "FK30805", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Start date and start time read each other's keys: this state reads FK30804, and the
            // start-date state reads FK30805.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionStartTime(stateResults, occurrenceNumber, Module.Fields["FK30804"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel]);
        }

        #endregion 
    }
}
