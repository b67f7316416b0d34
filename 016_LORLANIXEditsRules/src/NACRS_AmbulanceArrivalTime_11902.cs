/*
 * Runs edit 11902 against the fiscal-year rule set with the current period and the FieldEdit(1)
 * values of FK30215 and FK30214.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalTime_11902(IModule module, Boolean externalOccurrence) : cEdit(module, "11902", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The ?. guard turns a null factory result into a silent no-op rather than an
            // exception from this class.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceArrivalTime_11902
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30215"].FieldEdit(1),
                Module.Fields["FK30214"].FieldEdit(1)
            );
        }
    }
}
