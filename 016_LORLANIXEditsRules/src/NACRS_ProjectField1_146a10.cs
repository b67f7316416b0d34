/*
 * Edit 146a10 sends three field edit collections, FK31203, FK31204 and FK31205, to
 * ProjectField1_146a10 on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField1_146a10 : cEdit
    {
        public NACRS_ProjectField1_146a10(IModule module, bool externalOccurrence)
            : base(module, "146a10", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional, so FK31203, FK31204 and FK31205 must stay in this order to
            // match the rule method. A null rule object skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a10(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31204"].FieldEdits(),
                Module.Fields["FK31205"].FieldEdits());
        }
    }
}
