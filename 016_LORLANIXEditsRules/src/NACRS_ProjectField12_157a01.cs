/*
 * Edit 157a01 forwards six field edit collections, FK31203 and FK31214 through FK31218, to the
 * rule object chosen by fiscal year. The record's data element ID and the occurrence number go
 * with them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField12_157a01 : cEdit
    {
        public NACRS_ProjectField12_157a01(IModule module, bool externalOccurrence)
            : base(module, "157a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments bind by position, so the field order here has to follow the parameter
            // order of ProjectField12_157a01. If two fields were swapped and their types agree,
            // one field's edits would reach another's parameter with no compile error.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a01(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits(),
                Module.Fields["FK31215"].FieldEdits(),
                Module.Fields["FK31216"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits(),
                Module.Fields["FK31218"].FieldEdits());
        }
    }
}
