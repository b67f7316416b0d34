/*
 * Runs the "03 01 09 YT" edit with the same four inputs as the "03 01 06 YT" edit: FK10014,
 * CA_REC_YEAR, FK10102 and FK10107. It calls its own rule method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_HealthCareNumber_03_01_09 : cEdit
    {
        public DAD_YT_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence)
            : base(module, "03 01 09 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule object is looked up again on each Validate call. A null result for the
            // fiscal year means no check runs.
            editMethods?.YT_HealthCareNumber_03_01_09(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.CA_REC_YEAR],
                Module.Fields["FK10102"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1)
            );
        }
    }
}
