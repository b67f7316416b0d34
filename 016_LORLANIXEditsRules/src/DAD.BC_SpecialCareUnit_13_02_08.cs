/*
 * Checks rule "13 02 08 BC" for one occurrence of FK11403. The edit method receives the occurrence
 * number, occurrence 1 of FK10014 and every occurrence of FK11403.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_SpecialCareUnit_13_02_08 : cEdit
    {
        public DAD_BC_SpecialCareUnit_13_02_08(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "13 02 08 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are sent on as occurrence 0; a call with 3, for instance,
            // reaches the edit method as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_SpecialCareUnit_13_02_08(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11403"].FieldEdits()
                );
        }
    }
}
