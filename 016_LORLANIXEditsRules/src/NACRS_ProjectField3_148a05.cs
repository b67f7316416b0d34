/*
 * Edit 148a05 passes only the edits of FK31203 and FK31206 to ProjectField3_148a05 on the
 * fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a05 : cEdit
    {
        public NACRS_ProjectField3_148a05(IModule module, bool externalOccurrence)
            : base(module, "148a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If there is no rule object for the year, ?. skips both the call and its arguments.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits());
        }
    }
}
