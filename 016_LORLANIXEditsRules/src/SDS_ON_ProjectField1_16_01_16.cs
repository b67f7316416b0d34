/*
 * Runs edit "16 01 16 ON" by passing the occurrence number, birth date, data element version,
 * project code and funding method to the check method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField1_16_01_16 : cEdit
    {
        public SDS_ON_ProjectField1_16_01_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 01 16 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence, the number becomes 0 before the call; for example, 4 is
            // passed as 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Arguments match the 16 01 05 ON class exactly. If Create returns null, neither the
            // lookups nor the call run.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField1_16_01_16(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21704"].FieldEdits(), //PROJECT CODE 
                        Module.Fields["FK21703"].FieldEdits() //PROJECT FUNDING METHOD 
            );
        }
    }
}
