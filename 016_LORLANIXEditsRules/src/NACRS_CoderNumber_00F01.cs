/*
 * Edit 00F01 runs CoderNumber_00F01 on FK30021 through the edit methods picked by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_CoderNumber_00F01 : cEdit
    {
        public NACRS_CoderNumber_00F01(IModule module, bool externalOccurrence) : base(module, "00F01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no methods object for that year, ?. skips the call and adds no message.
            editMethod?.CoderNumber_00F01(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30021"].FieldEdit(1));
        }
    }
}
