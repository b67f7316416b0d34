namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_SecondChartRegisterNumber_Defect_0325
    /// User Story: 6564(Enh)
	/// Edit Description:   Unique Client Number (30025) <> blank and if value = '99999999' Error(_E)  Else if Value = '44444444' Error(_E) 
	/// Error/Warning Message:  Unique client number register number (X) is invalid.
    /// Fields Involved: Unique Client Number (30025)
    /// </summary>
    public class NACRS_SecondChartRegisterNumber_Defect_0325 : cEdit
    {
        /// <summary>
        /// The suffix "_C" keeps this edit code distinct from the other "Defect 0325" edits.
        /// </summary>
        public NACRS_SecondChartRegisterNumber_Defect_0325(IModule module, bool externalOccurrence) : base(module, "Defect 0325_C", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only messages and field 30025 are passed, without a record ID or occurrence. A null
            // factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SecondChartRegisterNumber_Defect_0325(messages, Module.Fields["FK30025"].FieldEdit());
        }
    }
}
