/*
 * Runs edit "03 03 16 ON" by passing birth date, the data element version setting and residence
 * postal code to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_ResidenceCode_03_03_16 : cEdit
    {
        public SDS_ON_ResidenceCode_03_03_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "03 03 16 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // occurrenceNumber is not forwarded, and each module field is read with FieldEdit(1).
            // The ?. skips the call when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ResidenceCode_03_03_16(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], // DATA ELEMENT VERSION
                        Module.Fields["FK20105"].FieldEdit(1) //RESIDENCE POSTAL CODE 
        );
        }
    }
}
