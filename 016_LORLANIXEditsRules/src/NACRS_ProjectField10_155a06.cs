/*
 * Wires edit 155a06 into the cEdit framework by forwarding the record's data element ID, the
 * messages collection, the occurrence number and the edits of FK31203 and FK31213 to a rule object
 * chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField10_155a06 : cEdit
    {
        public NACRS_ProjectField10_155a06(IModule module, bool externalOccurrence)
            : base(module, "155a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create yields null for the fiscal year, ?. skips ProjectField10_155a06 and
            // nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField10_155a06(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits());
        }
    }
}
