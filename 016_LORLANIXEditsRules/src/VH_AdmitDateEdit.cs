/*
 * Validates the admitting date against the birth date with the edit methods chosen for the
 * record's fiscal year. Both field edits are taken at occurrence 1, whatever occurrenceNumber is
 * passed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_AdmitDateEdit : cEdit
    {
        public VH_AdmitDateEdit(IModule module, bool externalOccurrence)
            : base(module, "AdmitDate", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            VH_EditMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).AdmitDate(messages, Module.Fields["FK2050205"].FieldEdit(1), Module.Fields["FK2050306"].FieldEdit(1));  	// Admitting Date, Birth Date
        }
    }
}
