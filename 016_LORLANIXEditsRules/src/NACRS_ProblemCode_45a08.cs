using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a08 ties comorbidity (FK30704) to the first FK30108 value, per the summary the
    /// cancelled surgery info.
    /// </summary>
    public class NACRS_ProblemCode_45a08 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// For FY_<2021          - Cancelled Surgery Info NOT absent when POST ADMISSION COMORBIDITY (NACRS_45a10) is 4776.
        /// For FY_>=2021  - Cancelled Surgery Info NOT absent when POST ADMISSION COMORBIDITY (NACRS_45a10) is 4776 or WZZ9.
        /// </summary>
        public NACRS_ProblemCode_45a08(IModule module, bool externalOccurrence) : base(module,  "45a08", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The comorbidity codes that trigger this edit differ by fiscal year, so the year
            // picks the rule set. No client ID is passed.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a08(messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits(), Module.Fields["FK30108"].FieldEdit(1));
        }
        #endregion
    }
}
