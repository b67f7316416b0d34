/*
 * Checks rule "16 15 16 BC" for one occurrence of the project fields. The fiscal-year edit method
 * gets the occurrence number, occurrence 1 of FK10014, the facility number and all occurrences of
 * FK11718, FK11719 and FK11703.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField15_16_15_16 : cEdit
    {
        public DAD_BC_ProjectField15_16_15_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 15 16 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, the number passed on is 0 whatever the caller gave.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_ProjectField15_16_15_16(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK11718"].FieldEdits(),
                Module.Fields["FK11719"].FieldEdits(),
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}
