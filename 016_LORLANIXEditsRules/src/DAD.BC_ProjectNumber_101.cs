/*
 * Checks rule "BC Proj101". It gives the fiscal-year edit method occurrence 1 of FK10014 and
 * FK10306 and all occurrences of FK11703, without an occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectNumber_101 : cEdit
    {
        public DAD_BC_ProjectNumber_101(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "BC Proj101", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null result from the factory means the ?. call is skipped and the rule adds
            // nothing.
            editMethod?.BC_ProjectNumber_101(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}
