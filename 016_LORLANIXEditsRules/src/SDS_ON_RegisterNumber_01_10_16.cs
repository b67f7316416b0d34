/*
 * Runs edit "01 10 16 ON" by passing birth date, record reference number, and the report period
 * end and begin dates to the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_RegisterNumber_01_10_16 : cEdit
    {

        public SDS_ON_RegisterNumber_01_10_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "01 10 16 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The end date is passed before the begin date, and the check receives them in that
            // order. No occurrence number or record setting is used, and a null from Create skips
            // the call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_RegisterNumber_01_10_16(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        Module.Fields["FK20022"].FieldEdit(1), //RECORD REFERENCE NUMBER
                        Module.Fields["FK20306"].FieldEdit(1), //REPORT PERIOD END DATE
                        Module.Fields["FK20305"].FieldEdit(1) //REPORT PERIOD BEGIN DATE
        );
        }
    }
}
