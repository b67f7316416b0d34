/*
 * Validates the field keyed FK201776. It takes the rule set for the record's fiscal year and runs
 * CCRS_Foot_M6d on the module ID and FK201772's FieldEdit value, then includes whatever result
 * comes back.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Foot_M6d(IModule module, bool externalOccurrence) : cState(module, "FK201776", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Foot_M6d(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201772"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
