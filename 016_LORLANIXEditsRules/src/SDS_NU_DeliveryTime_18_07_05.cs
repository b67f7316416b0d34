/*
 * Runs the "18 07 05 NU" check by passing FK20014, the record's Gender setting and FK21909 to the
 * edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_DeliveryTime_18_07_05 : cEdit
    {
        public SDS_NU_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module, "18 07 05 NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ! only suppresses the nullable warning on Gender, and the ?. skips the check if
            // Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_DeliveryTime_18_07_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, Module.Fields["FK21909"].FieldEdit(1));
        }
    }
}
