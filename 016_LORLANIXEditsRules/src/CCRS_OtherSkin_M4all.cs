/*
 * Validates field FK201732 by running CCRS_OtherSkin_M4all on the module ID alone. This is the
 * field whose edit value the CCRS_OtherSkin_M4a–M4g rules receive.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_OtherSkin_M4all(IModule module, bool externalOccurrence) : cState(module, "FK201732", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) { 
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OtherSkin_M4all(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
}
