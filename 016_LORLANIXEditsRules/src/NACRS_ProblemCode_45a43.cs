using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 45a43 checks how the comorbidity code and the no-coding reason are combined, as set out
    /// in the summary.
    /// </summary>
    public class NACRS_ProblemCode_45a43 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) is coded incorrectly. Either use NO CODING PROVIDED REASON (NACRS_4309) code 'WZZ1' or 'WZZ2' with POST ADMISSION COMORBIDITY (NACRS_45a10) code 'WZZ9'. Or enter a code other than 'WZZ9' with an empty value for NO CODING PROVIDED REASON (NACRS_4309).
        /// SPECIAL EDIT: POST ADMISSION COMORBIDITY (NACRS_45a10) must be an acceptable value for the FY and DB mask -LIST DETAILS: SPECIAL EDIT CHECK #8: NACRS ICD/ICF Check
        /// </summary>
        public NACRS_ProblemCode_45a43(IModule module, bool externalOccurrence) : base(module,  "45a43", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only FK30704 is passed, so any reason-field value has to be read inside the rule
            // method. A fiscal year without a rule set adds no messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a43(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
