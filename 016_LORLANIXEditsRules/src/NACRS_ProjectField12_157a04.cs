/*
 * Edit 157a04 uses the same six fields as 157a01, FK31203 and FK31214 through FK31218, but calls
 * ProjectField12_157a04 on the fiscal-year rule object instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField12_157a04 : cEdit
    {
        public NACRS_ProjectField12_157a04(IModule module, bool externalOccurrence)
            : base(module, "157a04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If NACRS_EditMethodFactory.Create returns null for the record's fiscal year, the
            // null-conditional call is skipped and this edit adds nothing to messages. Otherwise
            // all six field edits are passed in this order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a04(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits(),
                Module.Fields["FK31215"].FieldEdits(),
                Module.Fields["FK31216"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits(),
                Module.Fields["FK31218"].FieldEdits());
        }
    }
}
