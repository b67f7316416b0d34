/*
 * Edit 148a10 passes the edits of FK31203, FK31206 and FK31207 to ProjectField3_148a10 on the rule
 * object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a10 : cEdit
    {
        public NACRS_ProjectField3_148a10(IModule module, bool externalOccurrence)
            : base(module, "148a10", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is forwarded unchanged here. A null from Create skips the
            // check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a10(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits());
        }
    }
}
