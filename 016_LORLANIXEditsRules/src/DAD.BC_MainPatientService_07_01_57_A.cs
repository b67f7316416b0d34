/*
 * Checks rule "07 01 57A BC" by passing occurrence 1 of FK10014, FK10903 and FK10306 to the edit
 * method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_MainPatientService_07_01_57_A : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so a caller may build the rule from the module
        /// alone.
        /// </summary>
        public DAD_BC_MainPatientService_07_01_57_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "07 01 57A BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_MainPatientService_07_01_57_A(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10903"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1)
                );
        }
    }
}
