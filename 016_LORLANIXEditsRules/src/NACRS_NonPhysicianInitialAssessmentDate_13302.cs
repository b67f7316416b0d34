namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentDate_13302
    /// User Story Number:  User Story : 6794
	/// Edit Description:   If NPIA Professional Service Code is any of Category (2401-2449, 2460-2499, 2560-2599, 2700-2799, 9596), 
	///                          then NPIA Professional Date must not be equal to blank(default), else Warning (11/12-12/27.s.2-Consult-26402-Severe Warning("13302")
	/// Error / Warning Message:  Non-Physician Initial Assessment Professional Service Code (X) is applicable given Date (X). 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Professional Service Code (30510)
	///                     Non-Physician Initial Assessment Date (30511)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentDate_13302 : cEdit
    {
        /// <summary>
        /// The edit code "13302" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentDate_13302(IModule module, bool externalOccurrence) : base(module, "13302", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Argument order here is messages first, then record ID, unlike the consult edits
			// which put the record ID first; keep it when adding fields. Service code then date
			// are passed as single values.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentDate_13302(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30510"].FieldEdit(), Module.Fields["FK30511"].FieldEdit());
		}
    }
}
