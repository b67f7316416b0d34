/*
 * Checks rule "BC ProjFld101". Validate passes the occurrence number and occurrence 1 of FK10014
 * to the fiscal-year edit method, along with all occurrences of FK11703 and of the eleven
 * repeating fields FK11717 to FK11720 and FK11723 to FK11729.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectFields_101 : cEdit
    {
        public DAD_BC_ProjectFields_101(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "BC ProjFld101", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, the edit method receives occurrence 0 instead of the
            // caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK11703 comes right after FK10014 here, ahead of the other repeating fields, where
            // the single-field project rules pass it last. The arguments are positional, so this
            // order must match the edit method's parameters.
            editMethod?.BC_ProjectFields_101(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11717"].FieldEdits(),
                Module.Fields["FK11718"].FieldEdits(),
                Module.Fields["FK11719"].FieldEdits(),
                Module.Fields["FK11720"].FieldEdits(),
                Module.Fields["FK11723"].FieldEdits(),
                Module.Fields["FK11724"].FieldEdits(),
                Module.Fields["FK11725"].FieldEdits(),
                Module.Fields["FK11726"].FieldEdits(),
                Module.Fields["FK11727"].FieldEdits(),
                Module.Fields["FK11728"].FieldEdits(),
                Module.Fields["FK11729"].FieldEdits()
                );
        }
    }
}
