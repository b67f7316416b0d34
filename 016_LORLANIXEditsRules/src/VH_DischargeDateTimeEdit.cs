/*
 * Runs the combined discharge date-time check from the edit methods picked by fiscal year. It
 * takes the same four fields in the same order as the discharge date edit: discharge date,
 * discharge time, admitting date, admitting time, all at occurrence 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_DischargeDateTimeEdit : cEdit
    {
        public VH_DischargeDateTimeEdit(IModule module, bool externalOccurrence)
            : base(module, "DischargeDateTime", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            VH_EditMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).DischargeDateTime(messages, Module.Fields["FK2050207"].FieldEdit(1), Module.Fields["FK2050208"].FieldEdit(1), Module.Fields["FK2050205"].FieldEdit(1), Module.Fields["FK2050206"].FieldEdit(1));  	// Discharge Date, Discharge Time, Admitting Date and Admitting Time
        }
    }
}
