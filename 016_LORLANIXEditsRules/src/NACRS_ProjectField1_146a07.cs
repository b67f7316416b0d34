/*
 * Acts as an adapter for edit 146a07. Validate passes the data element ID, the messages, the
 * occurrence number and the edits of FK31203 and FK31204 to ProjectField1_146a07.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField1_146a07 : cEdit
    {
        public NACRS_ProjectField1_146a07(IModule module, bool externalOccurrence)
            : base(module, "146a07", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The method comes from the object NACRS_EditMethodFactory builds for the fiscal year.
            // When that object is null, nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a07(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31204"].FieldEdits());
        }
    }
}
