/*
 * Runs edit 12201 by passing the current period and FK31302's FieldEdit(1) to the method set for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitFlag_12201(IModule module, Boolean externalOccurrence) : cEdit(module, "12201", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 12202 sends exactly the same arguments to a different method.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitFlag_12201
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31302"].FieldEdit(1)
            );
        }
    }
}
