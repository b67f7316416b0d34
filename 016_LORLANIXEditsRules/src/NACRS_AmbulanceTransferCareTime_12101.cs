/*
 * Runs edit 12101 by handing the current period and FK30217's FieldEdit(1) to the method set
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareTime_12101(IModule module, Boolean externalOccurrence) : cEdit(module, "12101", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // With no method set for that year, the ?. skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareTime_12101
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30217"].FieldEdit(1)
            );
        }
    }
}
