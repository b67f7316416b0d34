/*
 * Runs the J4a state check, giving it the module ID and the FieldEdit(1) value of field FK201462.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Accidents_J4a : cState
    {
        public CCRS_Accidents_J4a(IModule module, bool externalOccurrence) : base(module, "FK201463", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If Create returns null for this fiscal year, the null-conditional call leaves
            // stateResult null.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Accidents_J4a(Module.ModuleElement.ModuleID, Module.Fields["FK201462"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
