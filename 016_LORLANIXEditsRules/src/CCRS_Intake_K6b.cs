/*
 * Validates field FK201553. It runs CCRS_Intake_K6b from the fiscal year's rule set, passing the
 * module ID and the FieldEdit values of FK201533 and then FK201534, and includes the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Intake_K6b(IModule module, bool externalOccurrence) : cState(module, "FK201553", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Intake_K6b(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201533"].FieldEdit(),
            Module.Fields["FK201534"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
