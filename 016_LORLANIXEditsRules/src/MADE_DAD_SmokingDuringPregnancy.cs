/*
 * Checks the smoking-during-pregnancy field through the rule set selected by fiscal year and adds
 * the outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingDuringPregnancy : cState
    {
        public MADE_DAD_SmokingDuringPregnancy(IModule module, bool externalOccurrence)
            : base(module, "FK12023", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The key registered here is read by MADE_DAD_SmokingQuitDate, which passes its edit
            // into the quit date check.
            stateResults
                .Include(stateMethods?.MADE_SmokingDuringPregnancy(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
