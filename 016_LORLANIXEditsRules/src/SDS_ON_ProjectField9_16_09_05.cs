/*
 * Runs edit "16 09 05 ON" by passing the occurrence number, birth date, data element version,
 * project outcome result and funding method to the check method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField9_16_09_05 : cEdit
    {
        public SDS_ON_ProjectField9_16_09_05(IModule module, bool externalOccurrence) : base(module, "16 09 05 ON", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the number is replaced with 0 before it is read as an
            // argument.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Outcome result and funding method go through FieldEdits(). If Create returns null,
            // none of the fields are read.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField9_16_09_05(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21712"].FieldEdits(),  //PROJECT OUTCOME RESULT
                        Module.Fields["FK21703"].FieldEdits() //PROJECT FUNDING METHOD
            );
        }
    }
}
