/*
 * Edit 93a03 forwards only the edits of FK31217, together with the data element ID, the messages
 * and the occurrence number, to ProjectField14_93a03 on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField14_93a03 : cEdit
    {
        public NACRS_ProjectField14_93a03(IModule module, bool externalOccurrence)
            : base(module, "93a03", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike its neighbours, this edit passes no FK31203 edits. A null rule object skips
            // the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField14_93a03(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31217"].FieldEdits());
        }
    }
}
