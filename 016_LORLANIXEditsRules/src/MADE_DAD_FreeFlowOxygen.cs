/*
 * Validates the free-flow oxygen field through the rule methods chosen by fiscal year and includes
 * the outcome in the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FreeFlowOxygen : cState
    {
        public MADE_DAD_FreeFlowOxygen(IModule module, bool externalOccurrence)
            : base(module, "FK12106", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Among its inputs is the edit of FK12105, the field MADE_DAD_RoutineCare registers,
            // along with FK10903, FK10602 and FK10306.
            stateResults
                .Include(stateMethods?.MADE_FreeFlowOxygen(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
