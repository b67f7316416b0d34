/*
 * Edit 148a06 passes eleven field edit collections, FK31203, FK31205 through FK31213, and FK30804,
 * to ProjectField3_148a06 on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a06 : cEdit
    {
        public NACRS_ProjectField3_148a06(IModule module, bool externalOccurrence)
            : base(module, "148a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the occurrence number is reset to 0 before dispatch, so
            // the rule method never sees the caller's value in that case; for example, 2 becomes
            // 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Unlike the other 148a edits, this one includes FK31205, and FK30804 comes last. Keep
            // this positional order in line with ProjectField3_148a06.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a06(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31205"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits(),
                Module.Fields["FK30804"].FieldEdits());
        }
    }
}
