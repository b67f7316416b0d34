/*
 * Validates field FK201752 by running CCRS_SkinTreatments_M5all on the module ID only. This is the
 * field whose edit value the CCRS_SkinTreatments_M5a–M5i rules take as input.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_SkinTreatments_M5all(IModule module, bool externalOccurrence) : cState(module, "FK201752", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_SkinTreatments_M5all(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
}
