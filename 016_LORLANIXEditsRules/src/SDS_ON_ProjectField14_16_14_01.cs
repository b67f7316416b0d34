/*
 * Runs edit "16 14 01 ON" by passing the occurrence number, birth date, data element version and
 * nine project fields, from postal code through funding method, to the check method for the
 * record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField14_16_14_01 : cEdit
    {
        public SDS_ON_ProjectField14_16_14_01(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 14 01 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence, the number is forced to 0 before the call, so an
            // incoming 2 reaches the check as 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Birth date is the only field read with FieldEdit(1); the nine project fields go
            // through FieldEdits(). The ?. skips every lookup when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField14_16_14_01(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21717"].FieldEdits(), //POSTAL_CODE
                        Module.Fields["FK21718"].FieldEdits(), //PRIMARY_CARE_PHYSICIAN_ID
                        Module.Fields["FK21719"].FieldEdits(), //PRIMARY_CARE_PHYSICIAN_NAME
                        Module.Fields["FK21720"].FieldEdits(), //DATE_FIRST_ATTENDED
                        Module.Fields["FK21726"].FieldEdits(), //MATERNAL_HEALTH_CARE_NUMBER
                        Module.Fields["FK21727"].FieldEdits(), //PREGNANT_STATUS
                        Module.Fields["FK21728"].FieldEdits(), //ANTICIPATED_DATE_OF_DELIVERY
                        Module.Fields["FK21729"].FieldEdits(), //NUMBER_OF_PREGNANCIES
                        Module.Fields["FK21703"].FieldEdits() //PROJECT FUNDING METHOD 
        );
        }
    }
}
