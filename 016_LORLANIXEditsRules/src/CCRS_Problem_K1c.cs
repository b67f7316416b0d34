/*
 * Runs the K1c state check with the module ID and the FieldEdit(1) value of FK201503, only when
 * the record's AssessmentType is exactly "FA".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Problem_K1c : cState
    {
        public CCRS_Problem_K1c(IModule module, bool externalOccurrence) : base(module, "FK201506", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Any other value, including null, returns early and adds nothing to stateResults.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
                return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Problem_K1c(Module.ModuleElement.ModuleID, Module.Fields["FK201503"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
