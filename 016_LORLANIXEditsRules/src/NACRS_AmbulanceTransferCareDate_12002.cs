/*
 * Runs edit 12002 by forwarding the current period and the FieldEdit(1) values of FK30216 and
 * FK30217 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferCareDate_12002(IModule module, Boolean externalOccurrence) : cEdit(module, "12002", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Field order is positional: FK30216 fills the first field parameter and FK30217 the
            // second.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceTransferCareDate_12002
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30216"].FieldEdit(1),
                Module.Fields["FK30217"].FieldEdit(1)
            );
        }
    }
}
