/*
 * Validates field FK201603 by running CCRS_OralStatus_L1all on the module ID, for records in the
 * "FA" format only. FK201603 is the input that the L1a–L1f rules receive.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_OralStatus_L1all(IModule module, bool externalOccurrence) : cState(module, "FK201603", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) { 
        // Other formats return early and add no result.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentFormat] != "FA") 
            return;
        
        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OralStatus_L1all(
            Module.ModuleElement.ModuleID
            );
        stateResults.Include(ed);
    }
}
