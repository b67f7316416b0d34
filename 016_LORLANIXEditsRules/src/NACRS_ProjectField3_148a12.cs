/*
 * Edit 148a12 passes FK31203, FK31206 through FK31213, and FieldEdit(1) of FK30210 to
 * ProjectField3_148a12. These are the same inputs as 148a08.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a12 : cEdit
    {
        public NACRS_ProjectField3_148a12(IModule module, bool externalOccurrence)
            : base(module, "148a12", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike 148a08, this edit has no ExternalOccurrence check, so the caller's occurrence
            // number is forwarded as is. A null rule object from Create skips the call and its ten
            // argument evaluations.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a12(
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
                Module.Fields["FK30210"].FieldEdit(1));
        }
    }
}
