/*
 * Runs edit "18 05 05a ON" by passing birth date, the obstetrics data element version and total
 * previous live births to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousLiveBirths_18_05_05_A : cEdit
    {
        public SDS_ON_PreviousLiveBirths_18_05_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 05 05a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // occurrenceNumber is not forwarded, and every field goes through FieldEdit(1). The ?.
            // skips the call and its lookups when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousLiveBirths_18_05_05_A(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21906"].FieldEdit(1) //TOTAL NUMBER OF PREVIOUS LIVE BIRTHS
        );
        }
    }
}
