/*
 * Runs the K4c state check and picks its second argument by assessment type. "FA" records pass the
 * FieldEdit(1) value of FK201522, and "QA" records pass that of the rule's own key field,
 * FK201525.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_NutritionalProblems_K4c : cState
    {
        public CCRS_NutritionalProblems_K4c(IModule module, bool externalOccurrence) : base(module, "FK201525", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The method set is created before the type test, so the factory runs even when
            // neither branch applies.
            var assessment = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string assessmentType = Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            // Starts as null, so any other assessment type still reaches Include, but with a null
            // result.
            IStateResult stateResult = null;
            if (assessmentType == "FA")
            {
                stateResult = assessment?.CCRS_NutritionalProblems_K4c(Module.ModuleElement.ModuleID, Module.Fields["FK201522"].FieldEdit(1));
            }
            else if (assessmentType == "QA")
            {
                stateResult = assessment?.CCRS_NutritionalProblems_K4c(Module.ModuleElement.ModuleID, Module.Fields["FK201525"].FieldEdit(1));
            }

            stateResults.Include(stateResult);
        }
    }
}
