/*
 * Runs edit 12601 by handing the current period and FK31306's FieldEdit(1) to the method set that
 * the factory picks for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeOut_12601(IModule module, Boolean externalOccurrence) : cEdit(module, "12601", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // A null method set makes the call a no-op.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeOut_12601
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31306"].FieldEdit(1)
            );
        }
    }
}
