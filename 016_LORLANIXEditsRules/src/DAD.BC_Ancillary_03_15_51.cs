/*
 * Checks rule "03 15 51 BC" with the fiscal-year edit method, giving it occurrence 1 of FK10014
 * and of FK10215.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Ancillary_03_15_51 : cEdit
    {
        public DAD_BC_Ancillary_03_15_51(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 15 51 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The ?. operator makes the rule a no-op when Create returns null for the record's
            // fiscal year.
            editMethod?.BC_Ancillary_03_15_51(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10215"].FieldEdit(1)
                );
        }
    }
}
