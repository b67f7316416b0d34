/*
 * Runs edit "18 06 05 ON" by passing birth date, the obstetrics data element version and
 * gestational age to the method that Create returns for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_GestationalAge_18_06_05 : cEdit
    {
        public SDS_ON_GestationalAge_18_06_05(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 06 05 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // occurrenceNumber is not used, and each field is read with FieldEdit(1). A null from
            // Create skips the whole call.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_GestationalAge_18_06_05(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21907"].FieldEdit(1) //GESTATIONAL AGE
                   );
        }
    }
}
