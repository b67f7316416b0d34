/*
 * Checks the post-conception folic acid field with the rule method for the fiscal year and adds
 * its outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PostConceptionFolicAcid : cState
    {
        public MADE_DAD_PostConceptionFolicAcid(IModule module, bool externalOccurrence)
            : base(module, "FK12016", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its inputs mirror those of MADE_DAD_PreConceptionFolicAcid: the print setting and
            // FK10903 edits.
            stateResults
                .Include(stateMethods?.MADE_PostConceptionFolicAcid(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
