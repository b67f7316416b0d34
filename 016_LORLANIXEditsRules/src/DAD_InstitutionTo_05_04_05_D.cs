/*
 * Edit 05 04 05D checks the same two fields as 05 04 05C. It first passes the record's
 * CacheACCOUNT_TYPE setting, read straight from the record element, to its fiscal-year rule
 * method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionTo_05_04_05_D : cEdit
    {
        public DAD_InstitutionTo_05_04_05_D(IModule module, bool externalOccurrence = false)
            : base(module, "05 04 05D", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The account type setting is passed on as read, without the integer parsing the
            // weight edits apply to age.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_05_D(
                    messages,
                    Module.ModuleElement.RecordElement[eRecordSettingKey.CacheACCOUNT_TYPE],
                    Module.Fields["FK10404"].FieldEdit(1),
                    Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
