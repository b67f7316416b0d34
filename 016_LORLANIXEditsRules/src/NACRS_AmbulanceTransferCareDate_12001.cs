/*
 * Runs edit 12001. The factory picks the method set for the record's fiscal year, which receives
 * the messages, the current period and FK30216's FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareDate_12001(IModule module, Boolean externalOccurrence) : cEdit(module, "12001", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // A null from Create leaves the messages untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_12001
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30216"].FieldEdit(1)
            );
        }
    }
}
