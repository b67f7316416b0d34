/*
 * Checks rule "18 07 05 ON" by passing the fiscal-year edit method occurrence 1 of FK10014, the
 * AgeYears record setting and occurrence 1 of FK11909.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_DeliveryTime_18_07_05 : cEdit
    {
        public DAD_ON_DeliveryTime_18_07_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 07 05 ON", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // AgeYears is passed as the record indexer returns it, with no ParseInteger step such
            // as the discharge count gets in other rules.
            editMethod?.ON_DeliveryTime_18_07_05(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK11909"].FieldEdit(1)
                );
        }
    }
}
