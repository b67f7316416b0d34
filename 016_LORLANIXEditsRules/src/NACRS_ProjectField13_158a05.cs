/*
 * Acts as an adapter for edit 158a05. Its code goes to cEdit, and Validate delegates to
 * ProjectField13_158a05 with the edits of FK31203 and FK31216.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField13_158a05 : cEdit
    {
        public NACRS_ProjectField13_158a05(IModule module, bool externalOccurrence)
            : base(module, "158a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule object is chosen from the record's fiscal year on each call. When none is
            // returned, ?. leaves messages untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31216"].FieldEdits());
        }
    }
}
