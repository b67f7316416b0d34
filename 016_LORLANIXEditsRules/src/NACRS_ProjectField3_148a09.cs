/*
 * Edit 148a09 sends FK31203, FK31206 through FK31213, and FK30206 through FieldEdit(1) to
 * ProjectField3_148a09 on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a09 : cEdit
    {
        public NACRS_ProjectField3_148a09(IModule module, bool externalOccurrence)
            : base(module, "148a09", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is zeroed for external occurrences before Create is called, so
            // the rule method receives 0 in that case.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // A null rule object skips the call and all ten argument evaluations. Otherwise
            // FK30206 goes last, through FieldEdit(1).
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a09(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits(),
                Module.Fields["FK30206"].FieldEdit(1));
        }
    }
}
