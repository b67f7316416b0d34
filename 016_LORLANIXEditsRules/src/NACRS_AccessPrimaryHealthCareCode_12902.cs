/*
 * Runs edit 12902 through the fiscal-year rule set, passing the current period, the period's end
 * date, and the FieldEdit(1) values of FK30509 and FK30417.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AccessPrimaryHealthCareCode_12902(IModule module, Boolean externalOccurrence) : cEdit(module, "12902", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The arguments bind by position, so swapping the two field values would feed each one
            // into the other's parameter.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AccessPrimaryHealthCareCode_12902
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriodEndDate], 
                Module.Fields["FK30509"].FieldEdit(1), 
                Module.Fields["FK30417"].FieldEdit(1)  
            );
        }
    }
}
