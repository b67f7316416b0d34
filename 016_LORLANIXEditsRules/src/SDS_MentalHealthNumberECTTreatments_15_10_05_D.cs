/*
 * Runs edit "15 10 05D" by passing the record's OverridePopulationAdjacentExclusion setting and
 * the single FK21610 edit to the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_MentalHealthNumberECTTreatments_15_10_05_D(IModule module, bool externalOccurrence) : cEdit(module, "15 10 05D", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // No occurrence number is passed, and the check is skipped when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.OverridePopulationAdjacentExclusion], Module.Fields["FK21610"].FieldEdit(1));
    }
}
