/*
 * Validates field FK201803 by running CCRS_TimeAwake_N1all on the module ID alone. That field's
 * edit value is the input CCRS_TimeAwake_N1a receives.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_TimeAwake_N1all(IModule module, bool externalOccurrence) : cState(module, "FK201803", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_TimeAwake_N1all(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
}
