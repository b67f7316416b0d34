/*
 * Checks the number-of-prenatal-visits field with the rule method for the fiscal year and includes
 * its outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_NumberPrenatalVisits : cState
    {
        public MADE_DAD_NumberPrenatalVisits(IModule module, bool externalOccurrence)
            : base(module, "FK12005", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the print setting and FK10903 edits are passed; if no rule set exists for the
            // year, Include receives null.
            stateResults
                .Include(stateMethods?.MADE_NumberPrenatalVisits(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
