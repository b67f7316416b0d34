using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 05c: Special Care Unit 
    /// 
    /// Related to 13 02 05a.
    /// 
    /// If [special care unit ] is not blank and the patient is still in hospital at the end of the fiscal year ([time at completion of medical service - type 1-11] = #99:99), then [admission category - type 1-11] should be '106 At least one overnight stay in hospital' (AIS-9905) in the ambulatory care (G5) file or in the psychiatry (G7) file.
    /// </summary>
    public class DAD_SpecialCareUnit_13_02_05_C : cEdit
    {
        public DAD_SpecialCareUnit_13_02_05_C(IModule module, bool externalOccurrence) : base(module, "13 02 05c", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The same field FK11403 goes in twice: once as the single value and once as the full
            // occurrence list. No occurrence number is passed.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_02_05_C(messages,
                    this.Module.Fields["FK11403"].FieldEdit(),
                    this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}
