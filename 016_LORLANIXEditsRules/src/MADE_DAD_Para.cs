/*
 * Checks the para field through the rule set picked by the record's fiscal year and adds the
 * returned outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Para : cState
    {
        public MADE_DAD_Para(IModule module, bool externalOccurrence)
            : base(module, "FK12007", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It takes the same two inputs as MADE_DAD_Gravida: the print setting and the FK10903
            // edits.
            stateResults
                .Include(stateMethods?.MADE_Para(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
