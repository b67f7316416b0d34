/*
 * Validates field FK201804. It runs CCRS_TimeAwake_N1a from the rule set the factory returns for
 * the record's fiscal year, passing the module ID and FK201803's FieldEdit value, then includes
 * the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_TimeAwake_N1a(IModule module, bool externalOccurrence) : cState(module, "FK201804", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_TimeAwake_N1a(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201803"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
