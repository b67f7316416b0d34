using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a14 requires comorbidity (FK30704) in some cases, judged against the first FK30409
    /// value.
    /// </summary>
    public class NACRS_ProblemCode_45a14 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     Macros:
        ///     - FY_<2223: POST ADMISSION COMORBIDITY (NACRS_45a10) must be present when POST ADMISSION COMORBIDITY LIST TYPE (NACRS_45a04) is present and the PROBLEM (NACRS_43a03) is not equal to the DIAGNOSTIC CODE (NACRS_47a08) 4776 when a voluntary withdrawal, left against medical advice or an alternate level of care case
        /// </summary>
        public NACRS_ProblemCode_45a14(IModule module, bool externalOccurrence) : base(module,  "45a14", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always passed on as 0. This matches edits 43a05, 45a45,
            // 4511 and 4708, and the rule method depends on it.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // Only occurrence 1 of FK30409 is used. FK30704 is passed whole. A null rule set for
            // the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a14(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits(), Module.Fields["FK30409"].FieldEdit(1));
        }
        #endregion
    }
}
