/*
 * Runs edit 130a03, passing the current period, messages, occurrence number, all FieldEdits() of
 * FK31503 and the single FieldEdit(1) of FK30409 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestDate_130a03(IModule module, Boolean externalOccurrence) : cEdit(module, "130a03", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the number is forced to 0 before the call, so in that
            // case the method gets 0 rather than the caller's value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestDate_130a03
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31503"].FieldEdits(),    
                Module.Fields["FK30409"].FieldEdit(1)     

            );
        }
    }
}
