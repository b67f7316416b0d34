/*
 * Validates the routine-care field by asking the fiscal-year rule set for a result and adding it
 * to the supplied results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_RoutineCare : cState
    {
        public MADE_DAD_RoutineCare(IModule module, bool externalOccurrence)
            : base(module, "FK12105", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The key this class registers, FK12105, is read by the resuscitation rules, which
            // pass its edit to their own checks.
            stateResults
                .Include(stateMethods?.MADE_RoutineCare(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
