/*
 * Checks the pre-conception folic acid field using the fiscal-year rule set and adds the returned
 * outcome to the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PreConceptionFolicAcid : cState
    {
        public MADE_DAD_PreConceptionFolicAcid(IModule module, bool externalOccurrence)
            : base(module, "FK12015", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory yields null for the year, the method is not called and Include
            // receives null.
            stateResults
                .Include(stateMethods?.MADE_PreConceptionFolicAcid(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits()));
        }
    }
}
