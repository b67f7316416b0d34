/*
 * Runs the K1a state check with the module ID and the FieldEdit(1) value of FK201503, the key of
 * the K1all rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Problem_K1a : cState
    {
        public CCRS_Problem_K1a(IModule module, bool externalOccurrence) : base(module, "FK201504", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If Create returns null, stateResult is null.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Problem_K1a(Module.ModuleElement.ModuleID, Module.Fields["FK201503"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
