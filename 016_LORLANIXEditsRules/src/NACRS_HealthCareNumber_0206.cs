/*
 * Edit 0206 checks FK30102 through HealthCareNumber_0206, taking the edit methods for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HealthCareNumber_0206 : cEdit
    {
        public NACRS_HealthCareNumber_0206(IModule module, bool externalOccurrence) : base(module, "0206", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The ?. makes the check a no-op if the factory returns null for that year.
            editMethod?.HealthCareNumber_0206(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30102"].FieldEdit(1));
        }
    }
}
