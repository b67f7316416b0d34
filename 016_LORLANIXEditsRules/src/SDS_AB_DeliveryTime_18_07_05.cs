/*
 * Runs check "18 07 05 AB" by passing FK20014, the record's fiscal year as text and FK21909 to the
 * edit object built for that fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_DeliveryTime_18_07_05 : cEdit
    {
        public SDS_AB_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module, "18 07 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // If the factory returns null for this fiscal year, the check is skipped and no
            // message is added.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_DeliveryTime_18_07_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21909"].FieldEdit(1));
        }
    }
}
