namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:  NACRS_ClinicalDecisionUnitDateIn_12308
	/// Edit Description:   Clinical Decision Unit Indicator (30305) not blank (excluding zero or date) AND Clinical Decision Unit Date in (31303) invalid, then Severe Warning (NACRS_v13 (3) Warning - 11/01/13 - 6060b.5 - Severe Warning PostClosure (New)(12308))
	/// Error/Warning Message:  Clinical Decision Unit Indicator (X) should be specified when the Clinical Decision Unit Date In is missing or invalid. 
	/// Fields Involved:    Clinical Decision Unit Date In (None)
	///                     Clinical Decision Unit Date Out (None)
	///                     Clinical Decision Unit Indicator (None)
	///                     Clinical Decision Unit Time In (None)
	///                     Clinical Decision Unit Time Out (None)
    /// </summary>
    public class NACRS_ClinicalDecisionUnitDateIn_12308 : cEdit
    {
        /// <summary>
        /// The edit code "12308" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ClinicalDecisionUnitDateIn_12308(IModule module, bool externalOccurrence) : base(module, "12308", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Four single values are passed in order 31303, 31304, 30305, 30306; the method reads
            // them positionally. A null factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicalDecisionUnitDateIn_12308(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK31303"].FieldEdit(), Module.Fields["FK31304"].FieldEdit(), Module.Fields["FK30305"].FieldEdit(), Module.Fields["FK30306"].FieldEdit());
        }
    }
}
