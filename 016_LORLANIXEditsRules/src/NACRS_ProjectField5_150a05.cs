/*
 * Edit 150a05 forwards the data element ID, the messages, the occurrence number and the edits of
 * FK31203 and FK31208 to ProjectField5_150a05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField5_150a05 : cEdit
    {
        public NACRS_ProjectField5_150a05(IModule module, bool externalOccurrence)
            : base(module, "150a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The target object comes from NACRS_EditMethodFactory for the fiscal year. A null
            // object skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField5_150a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits());
        }
    }
}
