/*
 * Runs edit 12102 with the current period, FK30217 first and FK30216 second, which is the reverse
 * of edit 12002, through the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareTime_12102(IModule module, Boolean externalOccurrence) : cEdit(module, "12102", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Keep this order, because each value is bound by position.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareTime_12102
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30217"].FieldEdit(1),
                Module.Fields["FK30216"].FieldEdit(1)
            );
        }
    }
}
