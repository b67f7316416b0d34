/*
 * Runs edit 12301 by passing the current period and the FieldEdit(1) value of FK31303 to the rule
 * set that the factory resolves from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12301(IModule module, Boolean externalOccurrence) : cEdit(module, "12301", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Nothing runs when that resolution yields null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12301
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31303"].FieldEdit(1)
            );
        }
    }
}
