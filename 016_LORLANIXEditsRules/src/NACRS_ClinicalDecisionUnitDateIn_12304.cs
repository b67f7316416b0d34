/*
 * Runs edit 12304 with the same current period and six FieldEdit(1) values as edit 12303, in the
 * same order, but calls the 12304 method of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12304(IModule module, Boolean externalOccurrence) : cEdit(module, "12304", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If the factory returns a null rule set, the call is skipped, so this edit reports
            // nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12304
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31303"].FieldEdit(1),
                Module.Fields["FK31304"].FieldEdit(1),
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1),
                Module.Fields["FK30206"].FieldEdit(1),
                Module.Fields["FK30207"].FieldEdit(1)
            );
        }
    }
}
