/*
 * Runs edit "16 00 61 ON" by passing birth date, the data element version setting and the project
 * funding method field to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectArea_16_00_61: cEdit
    {
        public SDS_ON_ProjectArea_16_00_61(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 00 61 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Funding method is read with FieldEdits(), while birth date uses FieldEdit(1). A null
            // from Create skips the call along with the field reads.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectArea_16_00_61(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21703"].FieldEdits() //PROJECT FUNDING METHOD 
                );
        }
    }
}
