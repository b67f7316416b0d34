/*
 * Runs edit 12401 by forwarding the current period and FK31304's FieldEdit(1) to the rule set
 * resolved from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeIn_12401(IModule module, Boolean externalOccurrence) : cEdit(module, "12401", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If the rule set is null, nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeIn_12401
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31304"].FieldEdit(1)
            );
        }
    }
}
