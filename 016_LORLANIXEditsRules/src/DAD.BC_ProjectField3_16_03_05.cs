/*
 * Checks rule "16 03 05 BC" by passing the occurrence number, occurrence 1 of FK10014, and every
 * occurrence of FK11706 and FK11703 to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField3_16_03_05 : cEdit
    {
        public DAD_BC_ProjectField3_16_03_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 03 05 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // If ExternalOccurrence is true, occurrenceNumber becomes 0; a call with 2 is passed
            // on as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_ProjectField3_16_03_05(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11706"].FieldEdits(),
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}
