/*
 * Checks the smoking-per-day field using the rule method for the record's fiscal year and includes
 * its outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingPerDay : cState
    {
        public MADE_DAD_SmokingPerDay(IModule module, bool externalOccurrence)
            : base(module, "FK12010", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the print setting and FK10903 edits are passed; a null rule set leads to null
            // being included.
            stateResults
                .Include(stateMethods?.MADE_SmokingPerDay(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
