/*
 * Validates field FK201539. It runs CCRS_NutritionalApproaches_K5g from the rule set picked by the
 * record's fiscal year, passing the module ID and FK201532's FieldEdit value, then includes the
 * result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_NutritionalApproaches_K5g(IModule module, bool externalOccurrence) : cState(module, "FK201539", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        // A null rule set for the year makes ed null.
        IStateResult? ed = CCRS_StateMethodFactory.Create(
            Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NutritionalApproaches_K5g(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201532"].FieldEdit()
            );
        stateResults.Include(ed); 
    }
}
