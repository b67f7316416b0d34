/*
 * Edit 148a01 hands nine field edit collections, FK31203 and FK31206 through FK31213, to
 * ProjectField3_148a01 on the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a01 : cEdit
    {
        public NACRS_ProjectField3_148a01(IModule module, bool externalOccurrence)
            : base(module, "148a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Binding is positional, so the nine FieldEdits() results must keep this order to line
            // up with the rule method's parameters. Swapping two same-typed arguments would still
            // compile. If Create returns null, ?. skips everything.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a01(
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
