/*
 * Runs edit 12307 by giving the fiscal-year rule set the current period, that period's end date,
 * and the FieldEdit(1) values of FK31303 and FK30417.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12307(IModule module, Boolean externalOccurrence) : cEdit(module, "12307", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Both record settings come from the record element rather than from module fields,
            // and they come before the field values.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12307
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriodEndDate],
                Module.Fields["FK31303"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
            );
        }
    }
}
