/*
 * Validates field FK201757. It runs CCRS_SkinTreatments_M5e from the rule set for the record's
 * fiscal year, passing the module ID and FK201752's FieldEdit value, then includes whatever result
 * comes back.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_SkinTreatments_M5e(IModule module, bool externalOccurrence) : cState(module, "FK201757", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_SkinTreatments_M5e(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201752"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
