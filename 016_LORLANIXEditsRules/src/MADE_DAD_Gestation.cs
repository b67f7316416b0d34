/*
 * Validates the gestation field by asking the fiscal-year rule set for a result and adding it to
 * the supplied results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Gestation : cState
    {
        public MADE_DAD_Gestation(IModule module, bool externalOccurrence)
            : base(module, "FK12116", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It passes the print setting, the FK10903 edits and the single FK10602 and FK10306
            // edits, in that order.
            stateResults
                .Include(stateMethods?.MADE_Gestation(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
