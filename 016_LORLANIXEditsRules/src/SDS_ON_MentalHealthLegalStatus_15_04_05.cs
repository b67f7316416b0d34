/*
 * Runs edit "15 04 05 ON" by passing record type, facility type and legal status on admission to
 * the check method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_MentalHealthLegalStatus_15_04_05 : cEdit
    {

        public SDS_ON_MentalHealthLegalStatus_15_04_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 04 05 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Takes the same two record settings as the 15 03 05 ON edit but reads FK21604 instead
            // of FK21603. occurrenceNumber is unused, and a null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_MentalHealthLegalStatus_15_04_05(messages,
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType], //RECORD TYPE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.InstitutionType], //FACILITY TYPE
                        Module.Fields["FK21604"].FieldEdit(1) //PATIENT'S LEGAL STATUS ON ADMISSION 
        );
        }
    }
}
