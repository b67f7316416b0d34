/*
 * Runs edit "15 17 16:01" by passing the record's OverridePopulationAdjacentExclusion setting, the
 * FK20903 field edits and the single FK21616 edit to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthTypeOfRestraint01_15_17_16(IModule module, bool externalOccurrence) : cEdit(module, "15 17 16:01", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint01_15_17_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21616"].FieldEdit(1));
    }
}
