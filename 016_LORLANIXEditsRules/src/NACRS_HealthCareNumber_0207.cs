/*
 * Edit 0207 passes FK30102, FK30104 and FK30014 with the record's DataElementID setting to
 * HealthCareNumber_0207 of the fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HealthCareNumber_0207 : cEdit
    {
        public NACRS_HealthCareNumber_0207(IModule module, bool externalOccurrence) : base(module, "0207", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Field order is positional; a null methods object skips the call.
            editMethod?.HealthCareNumber_0207(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30102"].FieldEdit(1), Module.Fields["FK30104"].FieldEdit(1), Module.Fields["FK30014"].FieldEdit(1));
        }
    }
}
