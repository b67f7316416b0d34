/*
 * Validates the field keyed FK201775. It takes the rule set the factory returns for the fiscal
 * year and runs CCRS_Foot_M6c on the module ID and FK201772's FieldEdit value, then includes the
 * outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Foot_M6c(IModule module, bool externalOccurrence) : cState(module, "FK201775", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Foot_M6c(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201772"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
