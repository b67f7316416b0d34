/*
 * Edit 154a05 delegates to ProjectField9_154a05 on the rule object for the record's fiscal year,
 * passing the edits of FK31203 and FK31212.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField9_154a05 : cEdit
    {
        public NACRS_ProjectField9_154a05(IModule module, bool externalOccurrence)
            : base(module, "154a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for that year, ?. skips the call and no message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField9_154a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits());
        }
    }
}
