using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks field FK201534 for every assessment type, passing the FK201532 group answer. The
    /// result is null if no rule set exists.
    /// </summary>
    public class CCRS_NutritionalApproaches_K5b : cState
    {
        public CCRS_NutritionalApproaches_K5b(IModule module, bool externalOccurrence) : base(module, "FK201534", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalApproaches_K5b(Module.ModuleElement.ModuleID, Module.Fields["FK201532"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
