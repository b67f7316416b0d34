/*
 * Validates the one-minute Apgar field by asking the fiscal-year rule set for a result and
 * including it in the supplied results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Apgar1Min : cState
    {
        public MADE_DAD_Apgar1Min(IModule module, bool externalOccurrence)
            : base(module, "FK12114", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Besides the print setting and the FK10903 edits, it passes the single edits of
            // FK10602 and FK10306, the same inputs as the other newborn rules here.
            stateResults
                .Include(stateMethods?.MADE_Apgar1Min(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
