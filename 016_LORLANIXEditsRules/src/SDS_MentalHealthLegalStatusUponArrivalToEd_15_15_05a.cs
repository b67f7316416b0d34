/*
 * Runs edit "15 15 05a" by passing the record's OverridePopulationAdjacentExclusion setting, the
 * FK20903 field edits, and the single FK20306 and FK21614 edits to the fiscal year's edit-method
 * object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(IModule module, bool externalOccurrence) : cEdit(module, "15 15 05a", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK20306 and FK21614 are each passed as one edit through FieldEdit(1); FK20903 is passed
        // as its whole set.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusUponArrivalToEd_15_15_05a(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields[@"FK20903"].FieldEdits(), Module.Fields[@"FK20306"].FieldEdit(1), Module.Fields[@"FK21614"].FieldEdit(1));
    }
}
