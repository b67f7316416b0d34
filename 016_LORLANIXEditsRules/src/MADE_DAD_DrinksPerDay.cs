/*
 * Checks the drinks-per-day field through the fiscal-year rule set and adds the returned outcome
 * to the caller's results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DrinksPerDay : cState
    {
        public MADE_DAD_DrinksPerDay(IModule module, bool externalOccurrence)
            : base(module, "FK12014", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If no rule set exists for the year, the null-conditional call passes null to
            // Include.
            stateResults
                .Include(stateMethods?.MADE_DrinksPerDay(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
