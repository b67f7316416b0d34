/*
 * Validates the intubation-not-meconium field by calling the fiscal-year rule set's method and
 * including its outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_IntubationNotMeconium : cState
    {
        public MADE_DAD_IntubationNotMeconium(IModule module, bool externalOccurrence)
            : base(module, "FK12108", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The five arguments match the other resuscitation rules, with the FK12105 edit from
            // MADE_DAD_RoutineCare passed last.
            stateResults
                .Include(stateMethods?.MADE_IntubationNotMeconium(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
