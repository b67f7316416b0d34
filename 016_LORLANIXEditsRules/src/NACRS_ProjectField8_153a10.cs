/*
 * Edit 153a10 forwards the edits of FK31203, FK31211 and FK31212 to ProjectField8_153a10 on the
 * rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField8_153a10 : cEdit
    {
        public NACRS_ProjectField8_153a10(IModule module, bool externalOccurrence)
            : base(module, "153a10", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Keep the three fields in this positional order. A null rule object from Create skips
            // the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_153a10(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits());
        }
    }
}
