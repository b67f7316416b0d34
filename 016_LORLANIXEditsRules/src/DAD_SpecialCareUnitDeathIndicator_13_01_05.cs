using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 01 05: Special Care Unit – Death 
    /// 
    /// Related to 13 01 51.
    /// 
    /// If [disposition] equals 'Departed; Death' (71), then [special care unit - death indicator] should be 'Y'.
    /// </summary>
    public class DAD_SpecialCareUnitDeathIndicator_13_01_05 : cEdit
    {
        public DAD_SpecialCareUnitDeathIndicator_13_01_05(IModule module, bool externalOccurrence) : base(module, "13 01 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is record-level. It passes only the single FK12203 value and takes no
            // occurrence number.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnitDeathIndicator_13_01_05(messages, 
                    this.Module.Fields["FK12203"].FieldEdit());
        }
    }
}
