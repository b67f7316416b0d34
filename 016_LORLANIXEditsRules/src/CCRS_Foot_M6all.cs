/*
 * Validates field FK201772 by running CCRS_Foot_M6all on the module ID alone. This is the field
 * whose edit value the CCRS_Foot_M6a–M6f rules receive as input.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Foot_M6all(IModule module, bool externalOccurrence) : cState(module, "FK201772", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        // If the factory returns null for the fiscal year, the null-conditional call is skipped
        // and ed stays null.
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Foot_M6all(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
} 
