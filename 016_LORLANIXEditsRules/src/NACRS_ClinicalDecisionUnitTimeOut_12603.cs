/*
 * Runs edit 12603 by passing the current period and the FieldEdit(1) values of FK31306, FK31302
 * and FK30417 to the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitTimeOut_12603(IModule module, Boolean externalOccurrence) : cEdit(module, "12603", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The argument layout is the same as edit 12403, with FK31306 in place of FK31304.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitTimeOut_12603
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31306"].FieldEdit(1),
                Module.Fields["FK31302"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
