/*
 * Runs the J2a state check with only the module ID. Its key, FK201432, is the field read by J2b
 * and by the J3a to J3j rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_PainFrequency_J2a : cState
    {
        public CCRS_PainFrequency_J2a(IModule module, bool externalOccurrence) : base(module, "FK201432", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PainFrequency_J2a(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
