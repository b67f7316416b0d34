/*
 * Runs edit 12901. It picks the rule set for the record's fiscal year and hands it the current
 * period and the FieldEdit(1) value of FK30509.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AccessPrimaryHealthCareCode_12901(IModule module, Boolean externalOccurrence) : cEdit(module, "12901", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The null-conditional call means that when Create returns null for this fiscal year,
            // no check runs and no message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AccessPrimaryHealthCareCode_12901
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK30509"].FieldEdit(1)

            );
        }
    }
}
