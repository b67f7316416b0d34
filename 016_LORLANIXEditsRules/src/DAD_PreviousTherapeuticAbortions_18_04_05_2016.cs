/*
 * Runs edit "18 04 05 2016" by passing the record's RecordState and AgeDays settings and the
 * FieldEdit(1) values of five FK119xx fields to the edit method chosen by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class DAD_PreviousTherapeuticAbortions_18_04_05_2016 : cEdit
    {
        public DAD_PreviousTherapeuticAbortions_18_04_05_2016(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "18 04 05 2016", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK11905 comes first, followed by FK11902, FK11903, FK11904 and FK11906. The sibling
            // edits pass the same fields in other orders, so reordering here would check the wrong
            // values.
            editMethods?.PreviousTherapeuticAbortions_18_04_05_2016(messages,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordState],
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AgeDays],
                Module.Fields["FK11905"].FieldEdit(1),
                Module.Fields["FK11902"].FieldEdit(1),
                Module.Fields["FK11903"].FieldEdit(1),
                Module.Fields["FK11904"].FieldEdit(1),
                Module.Fields["FK11906"].FieldEdit(1));
        }
    }
}
