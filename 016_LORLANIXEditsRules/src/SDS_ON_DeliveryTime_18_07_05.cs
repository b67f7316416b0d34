/*
 * Runs edit "18 07 05 ON" by passing birth date, the obstetrics data element version setting and
 * delivery time to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_DeliveryTime_18_07_05 : cEdit
    {
        public SDS_ON_DeliveryTime_18_07_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 07 05 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The version comes from DataElementVersionObstetrics, not DataElementVersion. If
            // Create returns null, the ?. skips the call and its arguments.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_DeliveryTime_18_07_05(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21909"].FieldEdit(1)  //DELIVERY TIME
        );
        }
    }
}
