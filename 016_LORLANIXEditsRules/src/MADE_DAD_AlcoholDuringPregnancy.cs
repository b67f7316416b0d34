/*
 * Checks the alcohol-during-pregnancy field with the rule method for the record's fiscal year and
 * adds its outcome to the caller's results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholDuringPregnancy : cState
    {
        public MADE_DAD_AlcoholDuringPregnancy(IModule module, bool externalOccurrence)
            : base(module, "FK12012", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When the factory returns null for the fiscal year, the null-conditional call is
            // skipped and Include receives null.
            stateResults
                .Include(stateMethods?.MADE_AlcoholDuringPregnancy(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
