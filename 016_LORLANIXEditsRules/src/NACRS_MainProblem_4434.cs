using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4434 is the companion check to 4433 on the same two first occurrences.
    /// </summary>
    public class NACRS_MainProblem_4434 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// MAIN PROBLEM (NACRS_4416) can exist in the list for Canadian Flagged SMP List (LIB_MIAP_CF) for 'RWK' only associated with a 'YDM' case     *
        /// </summary>
        public NACRS_MainProblem_4434(IModule module, bool externalOccurrence) : base(module,  "4434", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK30704 and FK30806 are both read at occurrence 1 only. The edit is skipped when no
            // rule set exists for the year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4434(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30806"].FieldEdit(1));
        }
        #endregion
    }
}
