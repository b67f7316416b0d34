/*
 * Checks rule "03 16 08 BC": the fiscal-year edit method receives the message sink and occurrence
 * 1 of FK10014 and of the twelve fields FK10216 through FK10227.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Ancillary_03_16_08 : cEdit
    {
        public DAD_BC_Ancillary_03_16_08(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 16 08 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create runs again on each Validate call, so every call uses the method for the
            // record's current fiscal year.
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The arguments are bound by position, so their order must match the edit method's
            // parameters.
            editMethod?.BC_Ancillary_03_16_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10216"].FieldEdit(1),
                Module.Fields["FK10217"].FieldEdit(1),
                Module.Fields["FK10218"].FieldEdit(1),
                Module.Fields["FK10219"].FieldEdit(1),
                Module.Fields["FK10220"].FieldEdit(1),
                Module.Fields["FK10221"].FieldEdit(1),
                Module.Fields["FK10222"].FieldEdit(1),
                Module.Fields["FK10223"].FieldEdit(1),
                Module.Fields["FK10224"].FieldEdit(1),
                Module.Fields["FK10225"].FieldEdit(1),
                Module.Fields["FK10226"].FieldEdit(1),
                Module.Fields["FK10227"].FieldEdit(1)
                );
        }
    }
}
