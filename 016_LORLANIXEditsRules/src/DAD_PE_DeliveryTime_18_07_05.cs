/*
 * Edit "18 07 05 PE" hands FK10014, the record's ViewName setting and FK11909 to the fiscal-year
 * edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_DeliveryTime_18_07_05 : cEdit
    {
        public DAD_PE_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
            : base(module, "18 07 05 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The inputs are the same as for "18 07 05 NL". occurrenceNumber is not used.
            mod?.PE_DeliveryTime_18_07_05(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11909"].FieldEdit(1));
        }
    }
}
