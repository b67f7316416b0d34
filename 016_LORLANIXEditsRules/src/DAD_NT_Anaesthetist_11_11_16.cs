/*
 * Edit 11 11 16 NT sends FieldEdit(1) of FK10014, FieldEdits() of six fields and an occurrence
 * number to NT_Anaesthetist_11_11_16 of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_Anaesthetist_11_11_16 : cEdit
    {
        public DAD_NT_Anaesthetist_11_11_16(IModule module, bool externalOccurrence)
            : base(module, "11 11 16 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the caller's number is replaced by 0 before forwarding.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The six lists go in the order FK11304, FK11311, FK11320, FK11319, FK11309, FK11318.
            // This order is not numeric, so the rule method's parameters must match it.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_Anaesthetist_11_11_16(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.Fields["FK11304"].FieldEdits(),
                    Module.Fields["FK11311"].FieldEdits(),
                    Module.Fields["FK11320"].FieldEdits(),
                    Module.Fields["FK11319"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits(),
                    Module.Fields["FK11318"].FieldEdits());
        }
    }
}
