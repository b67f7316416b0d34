/*
 * Edit 18 07 05 NT passes FieldEdit(1) of FK10014, the record's JurisdictionCode setting and
 * FieldEdit(1) of FK11909 to the fiscal-year rule method. The occurrence number is unused.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_DeliveryTime_18_07_05 : cEdit
    {
        public DAD_NT_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
            : base(module, "18 07 05 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The jurisdiction code comes from the record element, not from Module.Fields.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_DeliveryTime_18_07_05(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11909"].FieldEdit(1));
        }
    }
}
