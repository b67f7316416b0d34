/*
 * Edit 0201 runs HealthCareNumber_0201 on FK30102 via the edit methods chosen by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HealthCareNumber_0201 : cEdit
    {
        public NACRS_HealthCareNumber_0201(IModule module, bool externalOccurrence) : base(module, "0201", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When no methods exist for that year the ?. call does nothing.
            editMethod?.HealthCareNumber_0201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30102"].FieldEdit(1));
        }
    }
}
