/*
 * Edit 148a08 matches 148a07, except that its last argument is FieldEdit(1) of FK30210 and it
 * calls ProjectField3_148a08.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a08 : cEdit
    {
        public NACRS_ProjectField3_148a08(IModule module, bool externalOccurrence)
            : base(module, "148a08", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, occurrenceNumber is replaced with 0, so an incoming
            // 4, for example, reaches the rule method as 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The nine FieldEdits() results come before the single FK30210 value, and the argument
            // order must match the rule method's parameter order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a08(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits(),
                Module.Fields["FK30210"].FieldEdit(1));
        }
    }
}
