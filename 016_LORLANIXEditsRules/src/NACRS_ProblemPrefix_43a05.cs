using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 43a05 compares every problem occurrence (FK30703) with the first FK30409 value.
    /// </summary>
    public class NACRS_ProblemPrefix_43a05 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Macros:
        ///     - FY_<2021 : PROBLEM (NACRS_43a03) must be 'NFA' for a same day waiting treatment 'no show' when MAIN_INTERVENTION (NACRS_4601) is NOT 'YDA' or 'LPA' and the PROBLEM (NACRS_43a03) is not equal to the DIAGNOSTIC CODE (NACRS_47a08) 4776 when a voluntary withdrawal, left against medical advice or an alternate level of care case
        /// </summary>
        public NACRS_ProblemPrefix_43a05(IModule module, bool externalOccurrence) : base(module,  "43a05", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An externally driven occurrence is always sent as 0, never as the caller's number.
            // The rule method must read that 0 as the external case, so do not drop this reset.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // FK30409 is read only at occurrence 1, while FK30703 is passed whole. A year with no
            // rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemPrefix_43a05(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30703"].FieldEdits(), Module.Fields["FK30409"].FieldEdit(1));
        }
        #endregion
    }
}
