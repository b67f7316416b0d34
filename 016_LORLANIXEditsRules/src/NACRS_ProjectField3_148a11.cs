/*
 * Edit 148a11 uses the same three fields as 148a10, FK31203, FK31206 and FK31207, but calls
 * ProjectField3_148a11.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a11 : cEdit
    {
        public NACRS_ProjectField3_148a11(IModule module, bool externalOccurrence)
            : base(module, "148a11", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The positional arguments must keep this field order. A null rule object for the year
            // leaves messages untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a11(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits());
        }
    }
}
