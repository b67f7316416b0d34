/*
 * Runs edit "15 15 05b" by passing the record's OverridePopulationAdjacentExclusion setting, the
 * FK20903 field edits, and the single FK20306 and FK21614 edits to the fiscal year's edit-method
 * object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(IModule module, bool externalOccurrence) : cEdit(module, "15 15 05b", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The arguments match edit 05a, so the two edits differ only in the callee method that is
        // invoked.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusUponArrivalToEd_15_15_05b(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields[@"FK20903"].FieldEdits(), Module.Fields[@"FK20306"].FieldEdit(1), Module.Fields[@"FK21614"].FieldEdit(1));
    }
}
