using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 43a06 pairs problem codes (FK30703) with the free-text description field (FK30704).
    /// Both lists are passed whole, so entries are matched up inside the rule method.
    /// </summary>
    public class NACRS_ProblemPrefix_43a06 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - If PROBLEM (NACRS_43a03) is 'NYD', then PROBLEM DESCRIPTION FREE TEXT (NACRS_43a04) must be present
        ///     - PROBLEM (NACRS_43a03) must be a valid ICD-10/ICD-9-CA/OMA/OHIP/ICPC-2 code for the FY
        ///     - On or after FY_2122: If PROBLEM (NACRS_43a03) is 'WZZ9', then PROBLEM DESCRIPTION FREE TEXT (NACRS_43a04) must be present
        /// </summary>
        public NACRS_ProblemPrefix_43a06(IModule module, bool externalOccurrence) : base(module,  "43a06", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both field lists come from the same module. If FK30704 has fewer occurrences than
            // FK30703, the rule method has to cope with that. A null rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemPrefix_43a06(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30703"].FieldEdits(), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
