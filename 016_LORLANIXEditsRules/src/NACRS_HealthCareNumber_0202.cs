/*
 * Edit 0202 hands FK30102 and the record's DataElementID setting to HealthCareNumber_0202 of the
 * fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HealthCareNumber_0202 : cEdit
    {
        public NACRS_HealthCareNumber_0202(IModule module, bool externalOccurrence) : base(module, "0202", externalOccurrence)
        {
        }

        /// <summary>
        /// The edit-method object is looked up on every Validate call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.HealthCareNumber_0202(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30102"].FieldEdit(1));
        }
    }
}
