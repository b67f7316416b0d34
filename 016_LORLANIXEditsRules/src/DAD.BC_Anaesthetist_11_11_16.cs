/*
 * Validate asks DAD_EditMethodFactory for the edit method of the record's fiscal year. It then
 * hands that method the occurrence number, occurrence 1 of FK10014 and all occurrences of six
 * repeating fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule "11 11 16 BC". It checks the anaesthetist across the repeating intervention fields.
    /// </summary>
    public class DAD_BC_Anaesthetist_11_11_16 : cEdit
    {
        public DAD_BC_Anaesthetist_11_11_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 11 16 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, the caller's number is replaced before the call, so a
            // call with occurrenceNumber 3 reaches the edit method as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The null-conditional call skips the check entirely when the factory returns no
            // method for the fiscal year.
            editMethod?.BC_Anaesthetist_11_11_16(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11318"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11319"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
                );
        }
    }
}
