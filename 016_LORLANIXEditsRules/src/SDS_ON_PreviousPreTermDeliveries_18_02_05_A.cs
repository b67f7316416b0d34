/*
 * Runs edit "18 02 05a ON" by passing birth date, the obstetrics data element version and previous
 * pre-term deliveries to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        public SDS_ON_PreviousPreTermDeliveries_18_02_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 02 05a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The argument list is identical to the 18 02 05b class; only the called method and
            // the edit code differ. A null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousPreTermDeliveries_18_02_05_A(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21903"].FieldEdit(1)  //TOTAL NUMBER OF PREVIOUS PRE-TERM DELIVERIES
        );
        }
    }
}
