/*
 * Validates field FK201713 with CCRS_PressureUlcer_M2b from the fiscal year's rule set. It passes
 * the module ID and the FieldEdit values of FK201703–FK201706, the same four fields the
 * CCRS_Ulcers_M1a–M1d rules are keyed on.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_PressureUlcer_M2b(IModule module, bool externalOccurrence) : cState(module, "FK201713", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        // The fields go in ascending key order, matched by position.
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PressureUlcer_M2b(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201703"].FieldEdit(),
            Module.Fields["FK201704"].FieldEdit(),
            Module.Fields["FK201705"].FieldEdit(),
            Module.Fields["FK201706"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
