using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4417 is a list-membership check on the main problem, FK30704 at occurrence 1.
    /// </summary>
    public class NACRS_MainProblem_4417 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// MAIN PROBLEM (NACRS_4416) must be in the list for currently used Canadian Standard List (LIB_MIAP_CSI4)    *
        /// </summary>
        public NACRS_MainProblem_4417(IModule module, bool externalOccurrence) : base(module,  "4417", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument pattern matches 4416, 4420, 4421, 4422 and 4429. Only the rule method
            // differs. A fiscal year with no rules means no check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProblem_4417(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
