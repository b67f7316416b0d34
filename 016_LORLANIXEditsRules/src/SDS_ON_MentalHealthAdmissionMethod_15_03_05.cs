/*
 * Runs edit "15 03 05 ON" by passing the record type and facility type settings, plus admission
 * method, to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_MentalHealthAdmissionMethod_15_03_05 : cEdit
    {
        public SDS_ON_MentalHealthAdmissionMethod_15_03_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 03 05 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Both settings come from the record through the eRecordSettingKey indexer, not from
            // Module.Fields. Only FK21603 is read from the module, and no read happens when Create
            // returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_MentalHealthAdmissionMethod_15_03_05(messages,
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType], //RECORD TYPE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.InstitutionType], //FACILITY TYPE 
                        Module.Fields["FK21603"].FieldEdit(1) //ADMISSION METHOD/ARRIVAL MODE 
        );
        }
    }
}
