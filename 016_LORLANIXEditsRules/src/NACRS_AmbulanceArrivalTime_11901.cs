/*
 * Runs edit 11901 by resolving the fiscal year's NACRS rule set and passing it the current period
 * plus FK30215's FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalTime_11901(IModule module, Boolean externalOccurrence) : cEdit(module, "11901", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If Create yields null for this fiscal year, the ?. skips the call and the edit adds
            // nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalTime_11901
                (
                    messages,
                    Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                    Module.Fields["FK30215"].FieldEdit(1)
                );
        }
    }
}
