/*
 * Runs edit "15 17 16:03" by passing the record's OverridePopulationAdjacentExclusion setting and
 * the single FK21620, FK21621, FK21618 and FK21619 edits to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthTypeOfRestraint03_15_17_16(IModule module, bool externalOccurrence) : cEdit(module, "15 17 16:03", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The current pair FK21620 and FK21621 comes first, followed by FK21618 and FK21619, which
        // are the pair used by edit 02.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint03_15_17_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields["FK21620"].FieldEdit(1), Module.Fields["FK21621"].FieldEdit(1), Module.Fields["FK21618"].FieldEdit(1), Module.Fields["FK21619"].FieldEdit(1));
    }
}
