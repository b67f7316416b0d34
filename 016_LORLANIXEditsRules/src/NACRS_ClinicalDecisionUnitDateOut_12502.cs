/*
 * Runs edit 12502 with the current period and the FieldEdit(1) values of FK31305 and FK31306,
 * through the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateOut_12502(IModule module, Boolean externalOccurrence) : cEdit(module, "12502", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 12602 sends these two fields the other way round, so keep FK31305 first here.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateOut_12502
            (
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                Module.Fields["FK31305"].FieldEdit(1),
                Module.Fields["FK31306"].FieldEdit(1)
            );
        }
    }
}
