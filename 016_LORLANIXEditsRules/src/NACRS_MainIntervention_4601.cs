using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4601 on the main intervention. It reads FK30806 at occurrence 1 and as a full list.
    /// </summary>
    public class NACRS_MainIntervention_4601 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// Conditions aggregated using OR logic.
        /// Conditions:
        ///     - MAIN INTERVENTION (NACRS_4601) is valid but does not exist in MAIN INTERVENTION LIST (LIB_MIAI)
        ///     - MAIN INTERVENTION (NACRS_4601) must be in MAIN INTERVENTION LIST (LIB_MIAI)
        /// </summary>
        public NACRS_MainIntervention_4601(IModule module, bool externalOccurrence) : base(module,  "4601", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Occurrence 1 is treated as the main intervention. The full list lets the rule look
            // at the others. A null rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainIntervention_4601(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.Fields["FK30806"].FieldEdit(1), Module.Fields["FK30806"].FieldEdits());
        }
        #endregion
    }
}
