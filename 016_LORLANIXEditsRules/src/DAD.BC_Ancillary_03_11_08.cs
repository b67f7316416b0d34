/*
 * Checks rule "03 11 08 BC" by passing the fiscal-year edit method occurrence 1 of FK10014 and of
 * the four fields FK10211 to FK10214.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Ancillary_03_11_08 : cEdit
    {
        public DAD_BC_Ancillary_03_11_08(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 11 08 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If no edit method exists for that fiscal year, the call does nothing and this class
            // adds no message.
            editMethod?.BC_Ancillary_03_11_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10211"].FieldEdit(1),
                Module.Fields["FK10212"].FieldEdit(1),
                Module.Fields["FK10213"].FieldEdit(1),
                Module.Fields["FK10214"].FieldEdit(1)
                );
        }
    }
}
