/*
 * Checks field FK30902 by calling the fiscal-year rule set's transfusion-indicator method with the
 * module ID, the submitting province and the institution submit level, then including the returned
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BloodTransfusionIndicatorState : cState
    {
        #region Constructors 

        public NACRS_BloodTransfusionIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK30902", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The red blood cell states read field FK30903. This one passes only the module ID and
            // record-level settings, not a field value.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_TransfusionIndicator(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel]);
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
