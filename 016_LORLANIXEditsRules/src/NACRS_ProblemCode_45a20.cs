using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a20 checks FK30704 against the fiscal year's allowed values.
    /// </summary>
    public class NACRS_ProblemCode_45a20 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) must be an acceptable value for the FY and DB mask
        /// </summary>
        public NACRS_ProblemCode_45a20(IModule module, bool externalOccurrence) : base(module,  "45a20", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result for the year skips the edit. All occurrences are passed.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a20(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
