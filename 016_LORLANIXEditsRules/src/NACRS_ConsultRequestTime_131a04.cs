/*
 * Runs edit 131a04 by forwarding the current period, messages, occurrence number and the
 * FieldEdits() collections of FK31504 and FK31508 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestTime_131a04(IModule module, Boolean externalOccurrence) : cEdit(module, "131a04", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // No external-occurrence reset happens here, so the number is passed as received.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestTime_131a04
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31504"].FieldEdits(),    
                Module.Fields["FK31508"].FieldEdits()     
            );
        }
    }
}
