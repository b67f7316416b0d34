/*
 * Edit 151a10 passes three field edit collections, FK31203, FK31209 and FK31210, to
 * ProjectField6_151a10 on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField6_151a10 : cEdit
    {
        public NACRS_ProjectField6_151a10(IModule module, bool externalOccurrence)
            : base(module, "151a10", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The three fields bind by position, so keep this order. A null rule object skips the
            // call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_151a10(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits());
        }
    }
}
