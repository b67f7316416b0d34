/*
 * Validates the birth date against the admitting date with the fiscal-year edit methods. The
 * arguments come in the reverse order of the admit date edit, birth date first, both at occurrence
 * 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VH_BirthDateEdit : cEdit
    {
        public VH_BirthDateEdit(IModule module, bool externalOccurrence)
            : base(module, "BirthDate", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            VH_EditMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).BirthDate(messages, Module.Fields["FK2050306"].FieldEdit(1), Module.Fields["FK2050205"].FieldEdit(1)); 	// Birth Date, Admitting Date
        }
    }
}
