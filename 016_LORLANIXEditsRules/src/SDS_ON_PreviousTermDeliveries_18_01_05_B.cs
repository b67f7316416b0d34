/*
 * Runs edit "18 01 05b ON" with the same inputs as the 18 01 05a edit, passed to the check method
 * that matches the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        public SDS_ON_PreviousTermDeliveries_18_01_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 01 05b ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Differs from the _A class only in the method called and the edit code. Each field is
            // read with FieldEdit(1), and nothing runs when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousTermDeliveries_18_01_05_B(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21902"].FieldEdit(1) //TOTAL NUMBER OF PREVIOUS TERM DELIVERIES
                    );
        }
    }
}
