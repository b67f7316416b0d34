/*
 * Runs edit "16 07 05 ON" by passing the occurrence number, birth date, data element version,
 * project outcome date, funding method and project code to the check method for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ON_ProjectField7_16_07_05 : cEdit
    {

        public SDS_ON_ProjectField7_16_07_05(IModule module, bool externalOccurrence) : base(module, "16 07 05 ON", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are checked as occurrence 0. The reset has to come before the
            // call, because occurrenceNumber is evaluated there as an argument.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Funding method precedes project code here, the reverse of the 16 01 05 ON edit;
            // these are the positions ON_ProjectField7_16_07_05 receives.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_ProjectField7_16_07_05(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersion], //DATA ELEMENT VERSION 
                        Module.Fields["FK21710"].FieldEdits(),  //PROJECT OUTCOME DATE
                        Module.Fields["FK21703"].FieldEdits(),  //PROJECT FUNDING METHOD
                        Module.Fields["FK21704"].FieldEdits()  //PROJECT CODE
            );
        }
    }
}
