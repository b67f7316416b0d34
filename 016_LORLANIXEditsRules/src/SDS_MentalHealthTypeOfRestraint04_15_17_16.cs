/*
 * Runs edit "15 17 16:04" by passing the record's OverridePopulationAdjacentExclusion setting and
 * the single FK21622, FK21623, FK21620 and FK21621 edits to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthTypeOfRestraint04_15_17_16(IModule module, bool externalOccurrence) : cEdit(module, "15 17 16:04", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The current pair FK21622 and FK21623 comes first, followed by FK21620 and FK21621, which
        // are the pair used by edit 03.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint04_15_17_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields["FK21622"].FieldEdit(1), Module.Fields["FK21623"].FieldEdit(1), Module.Fields["FK21620"].FieldEdit(1), Module.Fields["FK21621"].FieldEdit(1));
    }
}
