/*
 * Edit 151a11 uses the same three fields as 151a10, FK31203, FK31209 and FK31210, but dispatches
 * to ProjectField6_151a11.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField6_151a11 : cEdit
    {
        public NACRS_ProjectField6_151a11(IModule module, bool externalOccurrence)
            : base(module, "151a11", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number passes through unchanged. If Create yields null, nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_151a11(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits());
        }
    }
}
