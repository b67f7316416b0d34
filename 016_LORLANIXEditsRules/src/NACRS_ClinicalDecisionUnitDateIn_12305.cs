/*
 * Runs edit 12305 by passing the current period and the FieldEdit(1) values of FK31303, FK31304,
 * FK31305 and FK31306 to the rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12305(IModule module, Boolean externalOccurrence) : cEdit(module, "12305", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // The four fields are bound by position, so their order must match the method's
            // parameters.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12305
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31303"].FieldEdit(1),
                Module.Fields["FK31304"].FieldEdit(1),
                Module.Fields["FK31305"].FieldEdit(1),
                Module.Fields["FK31306"].FieldEdit(1)
            );
        }
    }
}
