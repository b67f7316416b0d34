/*
 * Checks the first-stage date field using the rule method selected by the record's fiscal year and
 * adds its outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FirstStageDate : cState
    {
        public MADE_DAD_FirstStageDate(IModule module, bool externalOccurrence)
            : base(module, "FK12017", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Like MADE_DAD_FirstStageTime, it passes only the print setting and the FK10903
            // edits.
            stateResults
                .Include(stateMethods?.MADE_FirstStageDate(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
