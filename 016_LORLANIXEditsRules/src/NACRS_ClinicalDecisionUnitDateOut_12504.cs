namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:  NACRS_ClinicalDecisionUnitDateOut_12504
	/// Edit Description:   Clinical Decision Unit Indicator (30305) not blank (excluding zero or date) AND Clinical Decision Unit Date Out (31305) invalid, then Severe Warning (NACRS_v13 (3) Warning - 11/01/13 - 6060a.5 - Severe Warning PostClosure (New)(12504))
	/// Error/Warning Message:  Clinical Decision Unit Indicator (X) should be specified when the Clinical Decision Unit Date Out is missing or invalid. 
	/// Fields Involved:    Clinical Decision Unit Date In (None)
	///                     Clinical Decision Unit Date Out (None)
	///                     Clinical Decision Unit Indicator (None)
	///                     Clinical Decision Unit Time In (None)
	///                     Clinical Decision Unit Time Out (None)
    /// </summary>
    public class NACRS_ClinicalDecisionUnitDateOut_12504 : cEdit
    {
        /// <summary>
        /// The edit code "12504" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ClinicalDecisionUnitDateOut_12504(IModule module, bool externalOccurrence) : base(module, "12504", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Five single values are passed in order 31305, 31306, 30305, 30306, 30409; this adds
            // 30409, which edit 12308 does not pass. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateOut_12504(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK31305"].FieldEdit(), Module.Fields["FK31306"].FieldEdit(), Module.Fields["FK30305"].FieldEdit(), Module.Fields["FK30306"].FieldEdit(), Module.Fields["FK30409"].FieldEdit());
        }
    }
}
