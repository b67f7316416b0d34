/*
 * Runs the K4all state check with only the module ID. Its key, FK201522, is the field read by K4a,
 * by K4b and by K4c for "FA" records.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_NutritionalProblems_K4all : cState
    {
        public CCRS_NutritionalProblems_K4all(IModule module, bool externalOccurrence) : base(module, "FK201522", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalProblems_K4all(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
