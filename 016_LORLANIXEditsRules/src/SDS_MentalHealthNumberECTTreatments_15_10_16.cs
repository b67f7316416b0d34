/*
 * Runs edit "15 10 16" by passing the record's OverridePopulationAdjacentExclusion setting, the
 * single FK21610 edit, and the FK20903 and FK21309 field edits to the fiscal year's edit-method
 * object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthNumberECTTreatments_15_10_16(IModule module, bool externalOccurrence) : cEdit(module, "15 10 16", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21610 is passed through FieldEdit(1), while FK20903 and FK21309 are passed as whole
        // sets.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields[@"FK21610"].FieldEdit(1), Module.Fields[@"FK20903"].FieldEdits(), Module.Fields[@"FK21309"].FieldEdits());
    }
}
