/*
 * Validates the NarconMaloxone field by calling the same-named method of the fiscal-year rule set
 * and adding its outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_NarconMaloxone : cState
    {
        public MADE_DAD_NarconMaloxone(IModule module, bool externalOccurrence)
            : base(module, "FK12110", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Like the other resuscitation rules, it closes with the FK12105 edit, the field
            // MADE_DAD_RoutineCare validates.
            stateResults
                .Include(stateMethods?.MADE_NarconMaloxone(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK12105"].FieldEdit()));
        }
    }
}
