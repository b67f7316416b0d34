/*
 * Checks the days-alcohol-consumed field with the rule method for the record's fiscal year and
 * adds its outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DaysAlcoholConsumed : cState
    {
        public MADE_DAD_DaysAlcoholConsumed(IModule module, bool externalOccurrence)
            : base(module, "FK12013", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule set is rebuilt on every call from the fiscal year, and only the print
            // setting and the FK10903 edits are passed.
            stateResults
                .Include(stateMethods?.MADE_DaysAlcoholConsumed(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
