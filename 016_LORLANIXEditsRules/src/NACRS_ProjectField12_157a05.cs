/*
 * Edit 157a05 hands the data element ID, the messages, the occurrence number and the edits of
 * FK31203 and FK31215 to ProjectField12_157a05 on the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField12_157a05 : cEdit
    {
        public NACRS_ProjectField12_157a05(IModule module, bool externalOccurrence)
            : base(module, "157a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null rule object for that year skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31215"].FieldEdits());
        }
    }
}
