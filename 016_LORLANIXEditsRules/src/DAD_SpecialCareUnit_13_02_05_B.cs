using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 05b: Special Care Unit
    /// 
    /// Related to 13 02 05a: 
    /// 
    /// If [special care unit ] is occupied at the end of the fiscal year and the patient is still in hospital at the end of the fiscal year ([time at completion of medical service - type 1-11] = #99:99), then [date at completion of medical service - type 1-11] and [year - date at discharge] should be '#-##'.
    /// </summary>
    public class DAD_SpecialCareUnit_13_02_05_B : cEdit
    {
        public DAD_SpecialCareUnit_13_02_05_B(IModule module, bool externalOccurrence) : base(module, "13 02 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11403 goes in as the full occurrence list, and the occurrence number (0 when
            // external) picks the entry. A null factory result skips the check.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_02_05_B(messages, this.ExternalOccurrence ? 0 : occurrenceNumber,
                    this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}
