/*
 * Runs the K5c state check with the module ID and the FieldEdit(1) value of FK201532, but only for
 * records whose AssessmentType setting is exactly "FA".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_NutritionalApproaches_K5c : cState
    {
        public CCRS_NutritionalApproaches_K5c(IModule module, bool externalOccurrence) : base(module, "FK201535", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Any other value, including null, returns early, so nothing is added to stateResults.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
                return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalApproaches_K5c(Module.ModuleElement.ModuleID, Module.Fields["FK201532"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
