using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4416 checks the main problem against the standard main problem list. The summary says
    /// it is deactivated from a set fiscal year, and that choice is left to the rule set for the
    /// year.
    /// </summary>
    public class NACRS_MainProblem_4416 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - If MAIN PROBLEM LIST TYPE (NACRS_4412) is 'ICD-10' or 'ICD-9' or 'ICD-00', then MAIN PROBLEM (NACRS_4416) must be in the list STANDARD MAIN PROBLEM LIST (LIB_SMP)
        ///     - MAIN PROBLEM (NACRS_4416) must be valid
        ///     - MAIN PROBLEM (NACRS_4416) must exist in STANDARD MAIN PROBLEM LIST (LIB_SMP)
        /// Edit 4416 will be deactivated starting MRDM FY2122
        ///     - On or after FY_2122 i.e. Macro FY21:  MAIN PROBLEM (NACRS_4416) must be in the list STANDARD MAIN PROBLEM LIST (LIB_SMP)
        /// </summary>
        public NACRS_MainProblem_4416(IModule module, bool externalOccurrence) : base(module,  "4416", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK30704 is passed twice: occurrence 1 as the main problem and the full list for the
            // cross-checks. Do not swap the two. A null rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4416(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
