/*
 * Runs edit 12306 with the same current period and four fields (FK31303 through FK31306) as edit
 * 12305, but sends them to the 12306 method instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12306(IModule module, Boolean externalOccurrence) : cEdit(module, "12306", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for this fiscal year, no check runs and no message is
            // added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12306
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
