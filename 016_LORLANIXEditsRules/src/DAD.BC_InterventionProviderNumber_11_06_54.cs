/*
 * Checks rule "11 06 54 BC" for one occurrence of the repeating intervention fields. Validate
 * passes the occurrence number, occurrence 1 of FK10014 and all occurrences of seven repeating
 * fields to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_InterventionProviderNumber_11_06_54 : cEdit
    {
        public DAD_BC_InterventionProviderNumber_11_06_54(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 06 54 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences arrive at the edit method as 0 rather than the caller's number;
            // for example 2 becomes 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When the factory returns null, the ?. call skips all seven field lookups as well.
            editMethod?.BC_InterventionProviderNumber_11_06_54(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11316"].FieldEdits(),
                Module.Fields["FK11317"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11323"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
                );
        }
    }
}
