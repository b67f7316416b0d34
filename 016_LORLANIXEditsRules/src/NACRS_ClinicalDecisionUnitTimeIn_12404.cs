/*
 * Runs edit 12404 by passing the current period, its end date, and the FieldEdit(1) values of
 * FK31304 and FK30417 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeIn_12404(IModule module, Boolean externalOccurrence) : cEdit(module, "12404", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The current period and end date both come from record settings and must come before
            // the two field values.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeIn_12404
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriodEndDate],
                Module.Fields["FK31304"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
