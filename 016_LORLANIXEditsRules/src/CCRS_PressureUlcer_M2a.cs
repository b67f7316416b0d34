/*
 * Validates field FK201712 with CCRS_PressureUlcer_M2a from the fiscal year's rule set. It passes
 * the module ID and the FieldEdit values of FK201703–FK201706, which are the four fields the
 * CCRS_Ulcers_M1a–M1d rules validate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_PressureUlcer_M2a(IModule module, bool externalOccurrence) : cState(module, "FK201712", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        // The argument order is FK201703, 04, 05, 06, and the state method receives them
        // positionally.
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PressureUlcer_M2a(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201703"].FieldEdit(),
            Module.Fields["FK201704"].FieldEdit(),
            Module.Fields["FK201705"].FieldEdit(),
            Module.Fields["FK201706"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
