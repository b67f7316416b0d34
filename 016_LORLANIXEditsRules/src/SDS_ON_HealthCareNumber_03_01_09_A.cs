/*
 * Runs edit "03 01 09a ON" by passing the record type setting, health card number, the card's
 * province, residence and report period end date to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_HealthCareNumber_03_01_09_A : cEdit
    {
        public SDS_ON_HealthCareNumber_03_01_09_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 01 09a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Shares its inputs with the 03 01 09b class, except for the province field FK20103.
            // No occurrence number is passed, and a null from Create skips the call and every
            // lookup.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_HealthCareNumber_03_01_09_A(messages,
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType], // RECORD TYPE
                        Module.Fields["FK20102"].FieldEdit(1), //HEALTH CARE NO 
                        Module.Fields["FK20103"].FieldEdit(1), //PROVINCE/TERRITORY OF HEALTH CARD 
                        Module.Fields["FK20107"].FieldEdit(1), //RESIDENCE 
                        Module.Fields["FK20306"].FieldEdit(1) //REPORT PERIOD END DATE
        );
        }
    }
}
