/*
 * Checks rule "16 00 61 ON" by giving the fiscal-year edit method occurrence 1 of FK10014, the
 * facility number from the record settings and every occurrence of FK11703.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ProjectArea_16_00_61 : cEdit
    {
        public DAD_ON_ProjectArea_16_00_61(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 00 61 ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The ?. call means no message is added when the factory returns null for the fiscal
            // year.
            editMethod?.ON_ProjectArea_16_00_61(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}
