/*
 * Runs edit "18 01 05a ON" by passing birth date, the obstetrics data element version and previous
 * term deliveries to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public SDS_ON_PreviousTermDeliveries_18_01_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 01 05a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Takes the same three inputs as the 18 01 05b class. occurrenceNumber is not used,
            // and the ?. skips the call and its field reads when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousTermDeliveries_18_01_05_A(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21902"].FieldEdit(1) //TOTAL NUMBER OF PREVIOUS TERM DELIVERIES
                    );
        }
    }
}
