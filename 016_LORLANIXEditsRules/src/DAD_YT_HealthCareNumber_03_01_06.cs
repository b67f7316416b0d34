/*
 * Runs the "03 01 06 YT" edit by passing FK10014, the record's CA_REC_YEAR setting and FK10102 and
 * FK10107 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_HealthCareNumber_03_01_06 : cEdit
    {
        public DAD_YT_HealthCareNumber_03_01_06(IModule module, bool externalOccurrence)
            : base(module, "03 01 06 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // CA_REC_YEAR comes from the record settings rather than a module field. The call is
            // skipped if the factory returns null.
            editMethods?.YT_HealthCareNumber_03_01_06(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.CA_REC_YEAR],
                Module.Fields["FK10102"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1)
            );
        }
    }
}
