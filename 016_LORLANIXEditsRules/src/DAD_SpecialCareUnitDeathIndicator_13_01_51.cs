using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 01 51: Special Care Unit - Death (Timely Medical Record Reviews) Recommendation
    /// 
    /// Related to 13 01 05.
    /// 
    /// If [disposition] equals 'Departed; Death' (71), then [special care unit - death indicator] should equal 'Y' on [Date of discharge / death - date of transfer- leaving Hospital] & [Discharge time / time of death].
    /// </summary>
    public class DAD_SpecialCareUnitDeathIndicator_13_01_51 : cEdit
    {
        public DAD_SpecialCareUnitDeathIndicator_13_01_51(IModule module, bool externalOccurrence = false) : base(module, "13 01 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is record-level. Single values of FK12203 and FK10405 are passed, with no
            // occurrence number.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnitDeathIndicator_13_01_51(messages, 
                    this.Module.Fields["FK12203"].FieldEdit(),
                    this.Module.Fields["FK10405"].FieldEdit());
        }
    }
}
