/*
 * Runs edit "18 04 05a ON" by passing FK20014, the obstetrics data element version and FK21905 to
 * the check method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        public SDS_ON_PreviousTherapeuticAbortions_18_04_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 04 05a ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The 18 04 05b method receives these same arguments. occurrenceNumber is unused, and
            // a null from Create skips the call and both field lookups.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousTherapeuticAbortions_18_04_05_A(messages,
                        Module.Fields["FK20014"].FieldEdit(1), 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics], 
                        Module.Fields["FK21905"].FieldEdit(1) 
        );
        }
    }
}
