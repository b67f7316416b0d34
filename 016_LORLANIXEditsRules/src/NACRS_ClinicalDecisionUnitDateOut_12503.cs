/*
 * Runs edit 12503 by giving the fiscal-year rule set the current period, the period end date, and
 * the FieldEdit(1) values of FK31305 and FK30417.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateOut_12503(IModule module, Boolean externalOccurrence) : cEdit(module, "12503", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edits 12307, 12404 and 12604 use the same argument shape; only the first field
            // changes between them.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateOut_12503
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriodEndDate],
                Module.Fields["FK31305"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
