/*
 * Validates the bag-ventilation field using the fiscal-year rule set and adds what that method
 * returns to the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_BagVentilation : cState
    {
        public MADE_DAD_BagVentilation(IModule module, bool externalOccurrence)
            : base(module, "FK12107", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The last argument is the edit of FK12105, the key MADE_DAD_RoutineCare registers,
            // which every resuscitation rule here also passes.
            stateResults
                .Include(stateMethods?.MADE_BagVentilation(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
