/*
 * Runs edit 131a01 by passing the current period, messages, occurrence number and all FieldEdits()
 * of FK31504 to the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestTime_131a01(IModule module, Boolean externalOccurrence) : cEdit(module, "131a01", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // A null method set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestTime_131a01
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31504"].FieldEdits()    
            );
        }
    }
}
