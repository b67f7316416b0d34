/*
 * Checks rule "07 01 57B BC" with occurrence 1 of FK10014, FK10903 and FK10305, the same as the A
 * variant except that FK10305 replaces FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_MainPatientService_07_01_57_B : cEdit
    {
        /// <summary>
        /// With externalOccurrence left at its default of false, only the module is needed to
        /// construct the rule.
        /// </summary>
        public DAD_BC_MainPatientService_07_01_57_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "07 01 57B BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_MainPatientService_07_01_57_B(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10903"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1)
                );
        }
    }
}
