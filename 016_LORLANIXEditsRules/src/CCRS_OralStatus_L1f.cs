/*
 * Validates field FK201609 by running CCRS_OralStatus_L1f on the module ID and FK201603's
 * FieldEdit value, for records in the "FA" assessment format only.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_OralStatus_L1f(IModule module, bool externalOccurrence) : cState(module, "FK201609", externalOccurrence) {
    public override void Validate(int occurrenceNumber, IStateResults stateResults) { 
        // Any other AssessmentFormat value returns before the factory is consulted or a result is
        // added.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentFormat] != "FA") 
            return;

        IStateResult? ed = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_OralStatus_L1f(
            Module.ModuleElement.ModuleID,
            Module.Fields["FK201603"].FieldEdit()
            );
        stateResults.Include(ed);
    }
}
