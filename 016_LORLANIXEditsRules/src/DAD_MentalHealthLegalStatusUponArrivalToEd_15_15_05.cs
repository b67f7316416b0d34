/*
 * Runs edit "15 15 05" on the current module through the fiscal-year edit-methods object, passing
 * the record's LegalCategoryCode setting along with three field values.
 */
namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05 : cEdit
    {
        public DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "15 15 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10903 is passed as its whole FieldEdits() set while the other two fields pass only
            // FieldEdit(1); if the factory returns null the check is skipped.
            editMethods?.MentalHealthLegalStatusUponArrivalToEd_15_15_05(messages,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.LegalCategoryCode],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK11614"].FieldEdit(1));
        }
    }
}
