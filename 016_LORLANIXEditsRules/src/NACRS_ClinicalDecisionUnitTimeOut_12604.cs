/*
 * Runs edit 12604 with the current period, that period's end date, and the FieldEdit(1) values of
 * FK31306 and FK30417, through the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeOut_12604(IModule module, Boolean externalOccurrence) : cEdit(module, "12604", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If Create returns null for the fiscal year, no message is raised.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeOut_12604
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriodEndDate],
                Module.Fields["FK31306"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
