/*
 * Edit 152a05 delegates to ProjectField7_152a05 on the fiscal-year rule object, handing it the
 * edits of FK31203 and FK31210.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField7_152a05 : cEdit
    {
        public NACRS_ProjectField7_152a05(IModule module, bool externalOccurrence)
            : base(module, "152a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create for the record's fiscal year skips the check entirely.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField7_152a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits());
        }
    }
}
