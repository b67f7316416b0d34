/*
 * Edit 148a07 passes FK31203, FK31206 through FK31213, and FK30204 through FieldEdit(1) to
 * ProjectField3_148a07 on the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField3_148a07 : cEdit
    {
        public NACRS_ProjectField3_148a07(IModule module, bool externalOccurrence)
            : base(module, "148a07", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence resets the occurrence number to 0 before dispatch. Otherwise
            // it passes through as given.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK30204 is read with FieldEdit(1), a call with a fixed argument of 1, rather than
            // the FieldEdits() used for the other nine fields. It goes last in the positional
            // list.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a07(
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
                Module.Fields["FK30204"].FieldEdit(1));
        }
    }
}
