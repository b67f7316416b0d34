/*
 * Checks rule "16 14 01 ON" for one occurrence of the project fields. It passes the occurrence
 * number, occurrence 1 of FK10014, the facility number, and every occurrence of eight repeating
 * fields and of FK11703.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ProjectField14_16_14_01 : cEdit
    {
        public DAD_ON_ProjectField14_16_14_01(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 14 01 ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences reach the edit method as 0; any number the caller gave, say 5,
            // is dropped.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK11703 is passed last, after the eight other repeating fields, and the positional
            // order has to match the edit method's parameter list.
            editMethod?.ON_ProjectField14_16_14_01(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK11717"].FieldEdits(),
                Module.Fields["FK11718"].FieldEdits(),
                Module.Fields["FK11719"].FieldEdits(),
                Module.Fields["FK11720"].FieldEdits(),
                Module.Fields["FK11726"].FieldEdits(),
                Module.Fields["FK11727"].FieldEdits(),
                Module.Fields["FK11728"].FieldEdits(),
                Module.Fields["FK11729"].FieldEdits(),
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}
