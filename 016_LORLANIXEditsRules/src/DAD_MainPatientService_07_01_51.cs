/*
 * Runs edit "07 01 51" on the current module by passing the FieldEdit(1) values of FK10903 and
 * FK10106 to the edit-methods object that DAD_EditMethodFactory picks for the record's fiscal
 * year.
 */
namespace LORLANIX.EditsRules
{
    public class DAD_MainPatientService_07_01_51 : cEdit
    {
        public DAD_MainPatientService_07_01_51(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "07 01 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When the factory returns null for that fiscal year, the null-conditional call skips
            // the check and nothing is validated.
            editMethods?.MainPatientService_07_01_51(messages,
                Module.Fields["FK10903"].FieldEdit(1),
                Module.Fields["FK10106"].FieldEdit(1));
        }
    }
}
