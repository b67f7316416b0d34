/*
 * Runs edit 12302 through the fiscal-year rule set with the current period and the FieldEdit(1)
 * values of FK31303 and FK31304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12302(IModule module, Boolean externalOccurrence) : cEdit(module, "12302", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 12402 passes the same two fields in the opposite order, so the positions here
            // are not interchangeable.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12302
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31303"].FieldEdit(1),
                Module.Fields["FK31304"].FieldEdit(1)
            );
        }
    }
}
