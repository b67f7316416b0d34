using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a18 compares comorbidity with the problem code. Per the summary, it applies only
    /// before a set fiscal year.
    /// </summary>
    public class NACRS_ProblemCode_45a18 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     Macros:
        ///     - FY_<2223: POST ADMISSION COMORBIDITY (NACRS_45a10) must not be the same as PROBLEM (NACRS_43a03) if it is not equal to WZZ9
        /// </summary>
        public NACRS_ProblemCode_45a18(IModule module, bool externalOccurrence) : base(module,  "45a18", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The year cutoff lives in the rule set the factory returns, not here. The full
            // FK30704 list is passed.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a18(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
