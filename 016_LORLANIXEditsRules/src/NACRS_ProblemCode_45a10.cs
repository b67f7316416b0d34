using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a10 validates the comorbidity field FK30704 against its list type.
    /// </summary>
    public class NACRS_ProblemCode_45a10 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        ///     POST ADMISSION COMORBIDITY (NACRS_45a10) is only valid with POST ADMISSION COMORBIDITY LIST TYPE (NACRS_45a04) = 'ICD-10 or 'ICD-9' or 'ICD-00'
        /// Fiscal Year updates for post-SI rules 
        /// </summary>
        public NACRS_ProblemCode_45a10(IModule module, bool externalOccurrence) : base(module,  "45a10", externalOccurrence) {}
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This calls ProblemCode_4510, not a method with the a-suffix. Keep that name when
            // renaming methods. The edit is skipped when no rule set matches the fiscal year.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4510(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
