/*
 * Validates the feeding field by calling the fiscal-year rule set's matching method and adding its
 * result to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Feeding : cState
    {
        public MADE_DAD_Feeding(IModule module, bool externalOccurrence)
            : base(module, "FK12112", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It takes the FK10903 edits together with the single edits of FK10602 and FK10306,
            // the same inputs as the Apgar rules.
            stateResults
                .Include(stateMethods?.MADE_Feeding(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
