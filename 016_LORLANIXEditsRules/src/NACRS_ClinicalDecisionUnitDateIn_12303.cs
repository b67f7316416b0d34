/*
 * Runs edit 12303 by forwarding the current period and six single field values to the fiscal-year
 * rule set: FK31303, FK31304, FK30210, FK30211, FK30206 and FK30207.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ClinicalDecisionUnitDateIn_12303(IModule module, Boolean externalOccurrence) : cEdit(module, "12303", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Edit 12304 passes the identical argument list to its own method; only the called
            // method differs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12303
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
