/*
 * Runs edit "18 03 05a ON" by passing birth date, the obstetrics data element version and previous
 * spontaneous abortions to the check method that Create returns for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        public SDS_ON_PreviousSpontaneousAbortions_18_03_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 03 05a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The argument list matches the 18 03 05b class. occurrenceNumber is ignored, and if
            // Create returns null, the ?. skips both the call and the field lookups.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousSpontaneousAbortions_18_03_05_A(messages,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics],
                        Module.Fields["FK21904"].FieldEdit(1)  //TOTAL NUMBER OF PREVIOUS SPONTANEOUS ABORTIONS
        );
        }
    }
}
