/*
 * Runs edit "16 01 05 ON" by passing the occurrence number, birth date, data element version,
 * project code and funding method to the check method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField1_16_01_05 : cEdit
    {
        public SDS_ON_ProjectField1_16_01_05(IModule module, bool externalOccurrence) : base(module, "16 01 05 ON", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence reaches the check as occurrence 0; otherwise the caller's
            // number goes through unchanged.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Takes the same arguments as the 16 01 16 ON class; only the method called and the
            // edit code differ. A null from Create skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField1_16_01_05(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21704"].FieldEdits(), //PROJECT CODE 
                        Module.Fields["FK21703"].FieldEdits() //PROJECT FUNDING METHOD 
        );
        }
    }
}
