/*
 * Edit 11 06 54 NT forwards FieldEdit(1) of FK10014, FieldEdits() of seven fields and an
 * occurrence number to the fiscal-year rule method. It handles external occurrences the same way
 * as 11 11 16 NT.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_InterventionProviderNumber_11_06_54 : cEdit
    {
        public DAD_NT_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences send 0 in place of the caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This edit shares FK11304, FK11311, FK11320 and FK11309 with the anaesthetist edit.
            // It adds FK11323, FK11316 and FK11317 and drops FK11319 and FK11318; the order must
            // match the rule method.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_InterventionProviderNumber_11_06_54(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.Fields["FK11304"].FieldEdits(),
                    Module.Fields["FK11311"].FieldEdits(),
                    Module.Fields["FK11320"].FieldEdits(),
                    Module.Fields["FK11323"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits(),
                    Module.Fields["FK11316"].FieldEdits(),
                    Module.Fields["FK11317"].FieldEdits());
        }
    }
}
