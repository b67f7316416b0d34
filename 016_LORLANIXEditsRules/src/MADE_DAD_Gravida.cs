/*
 * Checks the gravida field with the rule method for the record's fiscal year and adds what it
 * returns to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Gravida : cState
    {
        public MADE_DAD_Gravida(IModule module, bool externalOccurrence)
            : base(module, "FK12006", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule set is looked up again on each call, with only the setting and FK10903
            // edits passed on.
            stateResults
                .Include(stateMethods?.MADE_Gravida(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
