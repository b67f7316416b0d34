/*
 * Runs edit "15 15 05" by calling the same DAD_EditMethodFactory method as the DAD variant,
 * passing the LegalCategoryCode record setting together with fields FK20903, FK20306 and FK21614.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05 : cEdit
    {
        public SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "15 15 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK20903 is passed as its whole FieldEdits() set and the other two fields pass only
            // FieldEdit(1); a null factory result skips the check.
            editMethods?.MentalHealthLegalStatusUponArrivalToEd_15_15_05(messages,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.LegalCategoryCode],
                Module.Fields["FK20903"].FieldEdits(),
                Module.Fields["FK20306"].FieldEdit(1),
                Module.Fields["FK21614"].FieldEdit(1));
        }
    }
}
