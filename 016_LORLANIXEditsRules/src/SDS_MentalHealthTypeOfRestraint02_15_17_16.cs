/*
 * Runs edit "15 17 16:02" by passing the record's OverridePopulationAdjacentExclusion setting and
 * the single FK21618, FK21619, FK21616 and FK21617 edits to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthTypeOfRestraint02_15_17_16(IModule module, bool externalOccurrence) : cEdit(module, "15 17 16:02", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The current pair FK21618 and FK21619 comes first, followed by FK21616 and FK21617, which
        // are the pair used by edit 01.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint02_15_17_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields["FK21618"].FieldEdit(1), Module.Fields["FK21619"].FieldEdit(1), Module.Fields["FK21616"].FieldEdit(1), Module.Fields["FK21617"].FieldEdit(1));
    }
}
