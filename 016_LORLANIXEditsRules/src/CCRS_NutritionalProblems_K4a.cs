/*
 * Runs the K4a state check with the module ID and the FieldEdit(1) value of FK201522, but only for
 * records whose AssessmentType setting is exactly "FA".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_NutritionalProblems_K4a : cState
    {
        public CCRS_NutritionalProblems_K4a(IModule module, bool externalOccurrence) : base(module, "FK201523", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Any other value, including null, returns before the factory is called and adds no
            // result.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
                return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalProblems_K4a(Module.ModuleElement.ModuleID, Module.Fields["FK201522"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
