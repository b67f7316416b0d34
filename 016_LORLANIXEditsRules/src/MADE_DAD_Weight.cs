/*
 * Checks the weight field through the rule methods chosen by the record's fiscal year and includes
 * the outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Weight : cState
    {
        public MADE_DAD_Weight(IModule module, bool externalOccurrence)
            : base(module, "FK12008", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule set is created anew on each call, with only the print setting and FK10903
            // edits passed on.
            stateResults
                .Include(stateMethods?.MADE_Weight(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
