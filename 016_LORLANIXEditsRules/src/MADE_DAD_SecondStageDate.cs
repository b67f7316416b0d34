/*
 * Checks the second-stage date field using the rule method chosen by fiscal year and adds its
 * outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SecondStageDate : cState
    {
        public MADE_DAD_SecondStageDate(IModule module, bool externalOccurrence)
            : base(module, "FK12020", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Like MADE_DAD_SecondStageTime, it hands over only the print setting and FK10903
            // edits.
            stateResults
                .Include(stateMethods?.MADE_SecondStageDate(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
