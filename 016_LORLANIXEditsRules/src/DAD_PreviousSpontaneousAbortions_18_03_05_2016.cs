/*
 * Runs edit "18 03 05 2016" by passing the record's RecordState and AgeDays settings and the
 * FieldEdit(1) values of five FK119xx fields to the edit method chosen by fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class DAD_PreviousSpontaneousAbortions_18_03_05_2016 : cEdit
    {
        public DAD_PreviousSpontaneousAbortions_18_03_05_2016(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "18 03 05 2016", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK11904 comes first and the other four fields follow in ascending key order. The
            // method binds arguments by position, so swapping two fields would check the wrong
            // values.
            editMethods?.PreviousSpontaneousAbortions_18_03_05_2016(messages,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordState],
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AgeDays],
                Module.Fields["FK11904"].FieldEdit(1),
                Module.Fields["FK11902"].FieldEdit(1),
                Module.Fields["FK11903"].FieldEdit(1),
                Module.Fields["FK11905"].FieldEdit(1),
                Module.Fields["FK11906"].FieldEdit(1));
        }
    }
}
