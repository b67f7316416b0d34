using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4433 pairs the first comorbidity (FK30704) with the first intervention (FK30806).
    /// </summary>
    public class NACRS_MainProblem_4433 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     MAIN PROBLEM (NACRS_45a04) must be in the list for Canadian Flagged SMP List (LIB_MIAP_CF) for 'YDM' only 
        /// </summary>
        public NACRS_MainProblem_4433(IModule module, bool externalOccurrence) : base(module,  "4433", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first occurrence of each field is used. A null rule set for the fiscal year
            // skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4433(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30806"].FieldEdit(1));
        }
        #endregion
    }
}
