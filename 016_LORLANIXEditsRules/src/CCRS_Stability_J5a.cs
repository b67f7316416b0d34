/*
 * Runs the J5a state check with the module ID and the FieldEdit(1) value of FK201472, the field
 * that the J5all rule is keyed on.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Stability_J5a : cState
    {
        public CCRS_Stability_J5a(IModule module, bool externalOccurrence) : base(module, "FK201473", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // A null method set from Create gives a null stateResult.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Stability_J5a(Module.ModuleElement.ModuleID, Module.Fields["FK201472"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
