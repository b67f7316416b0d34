/*
 * Runs edit "18 04 05b ON" with FK20014, the obstetrics data element version and FK21905, via the
 * check method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        public SDS_ON_PreviousTherapeuticAbortions_18_04_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 04 05b ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Inputs are identical to the 18 04 05a class; only the method called and the edit
            // code differ. Nothing is read when Create returns null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_PreviousTherapeuticAbortions_18_04_05_B(messages,
                        Module.Fields["FK20014"].FieldEdit(1), 
                        this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DataElementVersionObstetrics], 
                        Module.Fields["FK21905"].FieldEdit(1) 
        );
        }
    }
}
