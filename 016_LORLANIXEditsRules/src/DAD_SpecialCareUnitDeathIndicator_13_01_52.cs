using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 01 52: Special Care Unit – Death (Incident Report) Recommendation
    /// 
    /// Related to 13 01 05.
    /// 
    /// If [disposition] equals 'Departed; Death' (71), then [special care unit - death indicator] should equal 'Y' on [Date of discharge / death - date of transfer- leaving Hospital] & [Discharge time / time of death].
    /// </summary>
    public class DAD_SpecialCareUnitDeathIndicator_13_01_52 : cEdit
    {
        public DAD_SpecialCareUnitDeathIndicator_13_01_52(IModule module, bool externalOccurrence) : base(module, "13 01 52", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is record-level. FK11403 is passed here as a single value through
            // FieldEdit, not as an occurrence list.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnitDeathIndicator_13_01_52(messages, 
                    this.Module.Fields["FK12203"].FieldEdit(),
                    this.Module.Fields["FK11403"].FieldEdit());
        }
    }
}
