/*
 * Validates field FK201739. It runs CCRS_OtherSkin_M4g from the rule set the factory returns for
 * the record's fiscal year, passing the module ID and FK201732's FieldEdit value, then includes
 * the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_OtherSkin_M4g(IModule module, bool externalOccurrence) : cState(module, "FK201739", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OtherSkin_M4g(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201732"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
