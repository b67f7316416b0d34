/*
 * Validates field FK201608 by running CCRS_OralStatus_L1e on the module ID and FK201603's
 * FieldEdit value, for records in the "FA" assessment format only.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_OralStatus_L1e(IModule module, bool externalOccurrence) : cState(module, "FK201608", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) { 
        // Any other AssessmentFormat value returns before the factory is consulted or a result is
        // added.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentFormat] != "FA") 
            return;

        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OralStatus_L1e(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201603"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
