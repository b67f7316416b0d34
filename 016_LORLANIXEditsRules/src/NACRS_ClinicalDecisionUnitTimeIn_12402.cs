/*
 * Runs edit 12402 by passing the current period and the FieldEdit(1) values of FK31304 and then
 * FK31303 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeIn_12402(IModule module, Boolean externalOccurrence) : cEdit(module, "12402", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // This is the reverse of edit 12302's order, and the arguments bind by position.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeIn_12402
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31304"].FieldEdit(1),    
                Module.Fields["FK31303"].FieldEdit(1)
            );
        }
    }
}
