namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentTime_13402
	/// Edit Description:   If NPIA Professional Service Code is blank, then NPIA Professional Time must be blank, else Warning
	/// Error / Warning Message:  Non-Physician Initial Assessment Time (X) should be default value (Professional Service Code: X). 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Time (30511)
	///						NACRS Non-Physician Initial Assessment Professional Service Code (30510)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentTime_13402 : cEdit
    {
        /// <summary>
        /// The edit code "13402" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentTime_13402(IModule module, bool externalOccurrence) : base(module, "13402", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Time (30511) is passed before the service code (30510), the reverse of the date
			// edits; the method's parameter order depends on this.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentTime_13402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30511"].FieldEdit(), Module.Fields["FK30510"].FieldEdit());
		}
    }
}
