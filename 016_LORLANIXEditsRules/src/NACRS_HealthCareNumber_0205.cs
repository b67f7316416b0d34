/*
 * Runs HealthCareNumber_0205 of the fiscal year's edit methods on FK30102 and FK30104, with the
 * record's DataElementID setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HealthCareNumber_0205 : cEdit
    {
        public NACRS_HealthCareNumber_0205(IModule module, bool externalOccurrence) : base(module, "0204", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK30102 precedes FK30104 in the call; a null methods object for the year skips it.
            editMethod?.HealthCareNumber_0205(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30102"].FieldEdit(1), Module.Fields["FK30104"].FieldEdit(1));
        }
    }
}
