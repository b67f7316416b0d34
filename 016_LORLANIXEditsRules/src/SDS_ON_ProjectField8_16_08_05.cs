/*
 * Runs edit "16 08 05 ON" by passing the occurrence number, birth date, data element version,
 * project outcome time, funding method and outcome date to the check method for the record's
 * fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField8_16_08_05 : cEdit
    {
        public SDS_ON_ProjectField8_16_08_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 08 05 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // An external occurrence is passed on as occurrence 0; any other call keeps its
            // number, so 6 stays 6.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Outcome time and outcome date both go through FieldEdits(), with birth date as the
            // one FieldEdit(1) read. A null from Create skips all of them.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField8_16_08_05(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21711"].FieldEdits(),  //PROJECT OUTCOME TIME
                        Module.Fields["FK21703"].FieldEdits(), //PROJECT FUNDING METHOD
                        Module.Fields["FK21710"].FieldEdits() //PROJECT OUTCOME DATE 
            );
        }
    }
}
