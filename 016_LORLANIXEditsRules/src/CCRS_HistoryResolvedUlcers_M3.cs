/*
 * Validates field FK201721 by running CCRS_HistoryResolvedUlcers_M3 on the module ID, but only for
 * records whose AssessmentFormat setting is "FA".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_HistoryResolvedUlcers_M3(IModule module, bool externalOccurrence) : cState(module, "FK201721", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) {
        // For any other format, nothing is added to stateResults and the factory is never called.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentFormat] != "FA")
            return;
        
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_HistoryResolvedUlcers_M3(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
}
