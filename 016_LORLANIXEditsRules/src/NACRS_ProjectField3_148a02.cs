/*
 * Edit 148a02 uses the same nine fields as 148a01, FK31203 and FK31206 through FK31213, but
 * dispatches to ProjectField3_148a02.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a02 : cEdit
    {
        public NACRS_ProjectField3_148a02(IModule module, bool externalOccurrence)
            : base(module, "148a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The nine FieldEdits() calls are evaluated only when Create returns a non-null
            // object, because ?. otherwise skips the whole argument list. The field order must
            // stay aligned with the rule method's parameters.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a02(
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
                Module.Fields["FK31213"].FieldEdits());
        }
    }
}
