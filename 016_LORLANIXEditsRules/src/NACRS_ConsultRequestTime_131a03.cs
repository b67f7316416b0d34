/*
 * Runs edit 131a03 by passing the current period, messages, occurrence number, all FieldEdits() of
 * FK31504 and the single FieldEdit(1) of FK30409 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestTime_131a03(IModule module, Boolean externalOccurrence) : cEdit(module, "131a03", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // As in edit 130a03, an external occurrence resets the number to 0 first; otherwise
            // the caller's number goes through.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestTime_131a03
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31504"].FieldEdits(),     
                Module.Fields["FK30409"].FieldEdit(1)      

            );
        }
    }
}
