/*
 * Validates the discharge date with the fiscal-year edit methods. It passes discharge date and
 * time (FK2050207, FK2050208), then admitting date and time (FK2050205, FK2050206), all at
 * occurrence 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_DischargeDateEdit : cEdit
    {
        public VH_DischargeDateEdit(IModule module, bool externalOccurrence)
            : base(module, "DischargeDate", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            VH_EditMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).DischargeDate(messages, Module.Fields["FK2050207"].FieldEdit(1), Module.Fields["FK2050208"].FieldEdit(1), Module.Fields["FK2050205"].FieldEdit(1), Module.Fields["FK2050206"].FieldEdit(1));  	// Discharge Date, Discharge Time, Admitting Date and Admitting Time
        }
    }
}
