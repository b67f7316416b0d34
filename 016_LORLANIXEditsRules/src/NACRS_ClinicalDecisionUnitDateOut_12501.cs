/*
 * Runs edit 12501 by passing the current period and FK31305's FieldEdit(1) to the method set
 * chosen from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateOut_12501(IModule module, Boolean externalOccurrence) : cEdit(module, "12501", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The ?. makes this call a no-op when that method set is null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateOut_12501
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31305"].FieldEdit(1)
            );
        }
    }
}
