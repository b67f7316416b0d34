/*
 * Checks rule "04 13 16 BC" by passing the fiscal-year edit method occurrence 1 of FK10014, the
 * facility number from the record settings, and occurrence 1 of FK10306 and FK10309.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_DatePatientLeftED_04_13_16 : cEdit
    {
        public DAD_BC_DatePatientLeftED_04_13_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "04 13 16 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null edit method for the fiscal year leaves the record unchecked by this rule.
            editMethod?.BC_DatePatientLeftED_04_13_16(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK10309"].FieldEdit(1)
                );
        }
    }
}
