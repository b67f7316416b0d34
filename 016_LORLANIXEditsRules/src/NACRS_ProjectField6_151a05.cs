/*
 * Edit 151a05 delegates to ProjectField6_151a05 on the rule object for the record's fiscal year,
 * passing the edits of FK31203 and FK31209.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField6_151a05 : cEdit
    {
        public NACRS_ProjectField6_151a05(IModule module, bool externalOccurrence)
            : base(module, "151a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create runs on every Validate. A null result means this edit produces no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_151a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits());
        }
    }
}
