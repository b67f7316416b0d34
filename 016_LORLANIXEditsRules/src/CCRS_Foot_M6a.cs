/*
 * Validates the field keyed FK201773. It looks up the rule set for the record's fiscal year and
 * runs its CCRS_Foot_M6a check on the module ID and the FieldEdit value of FK201772, then includes
 * the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Foot_M6a(IModule module, bool externalOccurrence) : cState(module, "FK201773", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Foot_M6a(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201772"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
