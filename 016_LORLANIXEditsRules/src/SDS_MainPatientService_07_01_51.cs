/*
 * Runs edit "07 01 51" through the same DAD_EditMethodFactory and MainPatientService_07_01_51
 * method as the DAD variant, using fields FK20903 and FK20106 in place of the FK109xx and FK101xx
 * keys.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_MainPatientService_07_01_51 : cEdit
    {
        public SDS_MainPatientService_07_01_51(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "07 01 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory returns null for the fiscal year, the check is skipped.
            editMethods?.MainPatientService_07_01_51(messages,
                Module.Fields["FK20903"].FieldEdit(1),
                Module.Fields["FK20106"].FieldEdit(1));
        }
    }
}
