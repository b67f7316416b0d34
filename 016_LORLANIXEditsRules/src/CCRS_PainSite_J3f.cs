/*
 * Runs the J3f state check with the module ID and the FieldEdit(1) value of FK201432, only when
 * the record's AssessmentType is exactly "FA".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_PainSite_J3f : cState
    {
        public CCRS_PainSite_J3f(IModule module, bool externalOccurrence) : base(module, "FK201447", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Other assessment types return before the factory is called, so no result is
            // included.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
                return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PainSite_J3f(Module.ModuleElement.ModuleID, Module.Fields["FK201432"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
