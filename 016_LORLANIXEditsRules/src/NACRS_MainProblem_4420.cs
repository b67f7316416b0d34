using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4420 is a gender-specific list check on the main problem.
    /// </summary>
    public class NACRS_MainProblem_4420 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// MAIN PROBLEM (NACRS_4416) must be in the list for WHO Gender Specific List (LIB_MIAP_Gender)
        /// </summary>
        public NACRS_MainProblem_4420(IModule module, bool externalOccurrence) : base(module,  "4420", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Occurrence 1 and the full FK30704 list are both passed. When the fiscal year has no
            // rule set, the factory returns null and nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4420(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
