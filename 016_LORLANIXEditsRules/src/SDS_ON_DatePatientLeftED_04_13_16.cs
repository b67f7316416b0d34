/*
 * Runs edit "04 13 16 ON" by passing birth date, the data element version setting, the date the
 * patient left the ED and the report period end date to the check method for the record's fiscal
 * year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_DatePatientLeftED_04_13_16 : cEdit
    {
        public SDS_ON_DatePatientLeftED_04_13_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "04 13 16 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // No occurrence number is passed, so occurrenceNumber has no effect here. A null from
            // Create skips the call and every field lookup.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_DatePatientLeftED_04_13_16(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION
                        Module.Fields["FK20309"].FieldEdit(1), //DATE PATIENT LEFT EMERGENCY DEPARTMENT 
                        Module.Fields["FK20306"].FieldEdit(1) //REPORT PERIOD END DATE
        );
        }
    }
}
