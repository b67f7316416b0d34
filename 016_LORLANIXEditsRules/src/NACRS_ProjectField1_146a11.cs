/*
 * Edit 146a11 passes the same three fields as 146a10, FK31203 through FK31205, but to
 * ProjectField1_146a11.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField1_146a11 : cEdit
    {
        public NACRS_ProjectField1_146a11(IModule module, bool externalOccurrence)
            : base(module, "146a11", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Which implementation runs depends on the fiscal year handed to Create. If there is
            // none for that year, ?. leaves messages unchanged.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a11(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31204"].FieldEdits(),
                Module.Fields["FK31205"].FieldEdits());
        }
    }
}
