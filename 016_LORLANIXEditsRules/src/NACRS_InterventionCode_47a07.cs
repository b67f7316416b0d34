using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 47a07 is a special edit using the CCI/CCP list check on interventions.
    /// </summary>
    public class NACRS_InterventionCode_47a07 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     - SPECIAL EDIT: DIAGNOSTIC/THERAPEUTIC/INTERVENTION CODE (NACRS_47a06) must be an acceptable value for the FY and DB mask * 
        /// LIST DETAILS: SPECIAL EDIT CHECK #9: NACRS CCI/CCP Check
        /// </summary>
        public NACRS_InterventionCode_47a07(IModule module, bool externalOccurrence) : base(module,  "47a07", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // All FK30806 occurrences are passed. If the fiscal year has no rule set, nothing is
            // checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_47a07(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30806"].FieldEdits());
        }
        #endregion
    }
}
