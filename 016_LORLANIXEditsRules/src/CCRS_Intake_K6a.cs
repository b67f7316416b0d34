/*
 * Validates field FK201552. It runs CCRS_Intake_K6a from the fiscal year's rule set, passing the
 * module ID and the FieldEdit values of FK201533 and FK201534, in that order, and includes the
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Intake_K6a(IModule module, bool externalOccurrence) : cState(module, "FK201552", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Intake_K6a(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201533"].FieldEdit(),
            Module.Fields["FK201534"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
