/*
 * Runs edit 12403 with the current period and the FieldEdit(1) values of FK31304, FK31302 and
 * FK30417, sent to the rule set chosen from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeIn_12403(IModule module, Boolean externalOccurrence) : cEdit(module, "12403", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 12603 uses the same shape, with FK31306 first.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeIn_12403
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31304"].FieldEdit(1),
                Module.Fields["FK31302"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
