using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a30 is a special edit using the ICD/ICF list check on FK30704.
    /// </summary>
    public class NACRS_ProblemCode_45a30 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// SPECIAL EDIT: POST ADMISSION COMORBIDITY (NACRS_45a10) must be an acceptable value for the FY and DB mask - LIST DETAILS: SPECIAL EDIT CHECK #8: NACRS ICD/ICF Check
        /// </summary>
        public NACRS_ProblemCode_45a30(IModule module, bool externalOccurrence) : base(module,  "45a30", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It takes the same arguments as 45a20, but the rule method is separate. A fiscal year
            // without rules adds no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a30(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
