/*
 * Edit 146a05 delegates to ProjectField1_146a05 on the rule object for the record's fiscal year,
 * passing the edits of FK31203 and FK31204.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField1_146a05 : cEdit
    {
        public NACRS_ProjectField1_146a05(IModule module, bool externalOccurrence)
            : base(module, "146a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create is evaluated on each call. A null result lets ?. skip the check, so no
            // message is produced.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31204"].FieldEdits());
        }
    }
}
