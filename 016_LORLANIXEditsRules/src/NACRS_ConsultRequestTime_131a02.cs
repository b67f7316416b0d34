/*
 * Runs edit 131a02 with the current period, messages, occurrence number and the FieldEdits()
 * collections of FK31504 and then FK31503, through the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestTime_131a02(IModule module, Boolean externalOccurrence) : cEdit(module, "131a02", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 130a02 passes the same two collections in the opposite order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestTime_131a02
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31504"].FieldEdits(),      
                Module.Fields["FK31503"].FieldEdits()       
            );
        }
    }
}
