/*
 * Runs edit 12202 with the same current period and FK31302 value as edit 12201, but calls the
 * 12202 method of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitFlag_12202(IModule module, Boolean externalOccurrence) : cEdit(module, "12202", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // A null from Create skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitFlag_12202
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31302"].FieldEdit(1)
            );
        }
    }
}
