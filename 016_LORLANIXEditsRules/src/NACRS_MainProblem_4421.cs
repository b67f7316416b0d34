using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4421 is a neonatal age-specific list check on the main problem.
    /// </summary>
    public class NACRS_MainProblem_4421 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// MAIN PROBLEM (NACRS_4416) must be in the list for WHO Age Specific Neonatal List (LIB_MIAP_Age_N)
        /// </summary>
        public NACRS_MainProblem_4421(IModule module, bool externalOccurrence) : base(module, "4421", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Occurrence 1 and the full FK30704 list are both passed. If no rule set exists for
            // the fiscal year, the edit is skipped with no message.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4421(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
