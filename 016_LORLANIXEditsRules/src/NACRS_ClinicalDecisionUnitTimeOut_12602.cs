/*
 * Runs edit 12602 with the current period and the FieldEdit(1) values of FK31306 and then FK31305,
 * through the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeOut_12602(IModule module, Boolean externalOccurrence) : cEdit(module, "12602", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // This order reverses edit 12502's pair, and swapping them would feed each value to
            // the other parameter.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeOut_12602
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31306"].FieldEdit(1),
                
                Module.Fields["FK31305"].FieldEdit(1) 
            );
        }
    }
}
