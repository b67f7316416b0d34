/*
 * Runs edit "07 01 56 ON" by passing birth date, service start date and report period begin date
 * to the check method that matches the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_MainPatient_Service_07_01_56 : cEdit
    {

        public SDS_ON_MainPatient_Service_07_01_56(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "07 01 56 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // No record setting or occurrence number is passed. If Create yields null, the ?.
            // skips the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_MainPatient_Service_07_01_56(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        Module.Fields["FK20903"].FieldEdit(1), //SERVICE TO PATIENT START DATE 
                        Module.Fields["FK20305"].FieldEdit(1) //REPORT PERIOD BEGIN DATE
        );
        }
    }
}
