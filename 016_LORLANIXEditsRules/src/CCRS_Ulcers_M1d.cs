/*
 * Validates field FK201706 by running CCRS_Ulcers_M1d, from the rule set for the record's fiscal
 * year, on the module ID alone. This field is one of CCRS_PressureUlcer_M2a/M2b's inputs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Ulcers_M1d(IModule module, bool externalOccurrence) : cState(module, "FK201706", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Ulcers_M1d(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed); 
    }
}
