/*
 * Runs edit "03 01 09b ON" with the record type setting, health card number, residence and report
 * period end date, through the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_HealthCareNumber_03_01_09_B : cEdit
    {
        public SDS_ON_HealthCareNumber_03_01_09_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 01 09b ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Takes the same inputs as the 03 01 09a class, minus FK20103. occurrenceNumber is
            // ignored, and nothing is read when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_HealthCareNumber_03_01_09_B(messages,
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType], // RECORD TYPE
                        Module.Fields["FK20102"].FieldEdit(1), //HEALTH CARE NO 
                        Module.Fields["FK20107"].FieldEdit(1), //RESIDENCE 
                        Module.Fields["FK20306"].FieldEdit(1) //REPORT PERIOD END DATE
        );
        }
    }
}
