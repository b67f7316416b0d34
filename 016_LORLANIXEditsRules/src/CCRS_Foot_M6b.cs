/*
 * Validates the field keyed FK201774. It takes the rule set chosen by the record's fiscal year and
 * runs CCRS_Foot_M6b on the module ID and the FieldEdit value of FK201772, then includes the
 * outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Foot_M6b(IModule module, bool externalOccurrence) : cState(module, "FK201774", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Foot_M6b(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201772"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
