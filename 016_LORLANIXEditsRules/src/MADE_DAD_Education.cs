/*
 * Checks the education field with the rule method matching the record's fiscal year and includes
 * its outcome in the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Education : cState
    {
        public MADE_DAD_Education(IModule module, bool externalOccurrence)
            : base(module, "FK12009", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the print setting and the FK10903 edits are handed over, the same inputs most
            // pregnancy-history rules here use.
            stateResults
                .Include(stateMethods?.MADE_Education(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
