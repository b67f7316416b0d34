/*
 * Runs the K5all state check with only the module ID. Its key, FK201532, is the field whose
 * FieldEdit(1) value the K5a to K5e rules pass on.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_NutritionalApproaches_K5all : cState
    {
        public CCRS_NutritionalApproaches_K5all(IModule module, bool externalOccurrence) : base(module, "FK201532", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalApproaches_K5all(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
