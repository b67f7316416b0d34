/*
 * Wires edit 155a05 into the cEdit framework. The check itself runs in the rule object that
 * NACRS_EditMethodFactory returns for the record's fiscal year, which receives the edits of fields
 * FK31203 and FK31213.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField10_155a05 : cEdit
    {
        public NACRS_ProjectField10_155a05(IModule module, bool externalOccurrence)
            : base(module, "155a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for that fiscal year, the ?. operator skips the call, so this
            // edit adds no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField10_155a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits());
        }
    }
}
