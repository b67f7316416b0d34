/*
 * Runs edit "15 16 05" by passing the record's OverridePopulationAdjacentExclusion setting, the
 * FK20903 field edits and the single FK21615 edit to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthLegalStatusAtAdmission_15_16_05(IModule module, bool externalOccurrence) : cEdit(module, "15 16 05", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The setting is read from the record element through its key indexer, so the callee sees
        // the record-level value and no per-field value.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusAtAdmission_15_16_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields[@"FK20903"].FieldEdits(), Module.Fields[@"FK21615"].FieldEdit(1));
    }
}
