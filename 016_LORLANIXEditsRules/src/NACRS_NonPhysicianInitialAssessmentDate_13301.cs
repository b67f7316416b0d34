namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentDate_13301
    /// User Story Number:  User Story : 6794
	/// Edit Description:   If NPIA Professional Service Code is any of Category (2401-2449, 2460-2499, 2560-2599, 2700-2799, 9596), 
	///                          then NPIA Professional Date must not be equal to blank(default), else Warning (11/12-12/27.s.2-Consult-26401-Warning("13301")
	/// Error / Warning Message:  Non-Physician Initial Assessment Date is applicable (Professional Service Code: X) and must not equal a default value, as defined by the CIHI standard. 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Professional Service Code (30510)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentDate_13301 : cEdit
    {
        /// <summary>
        /// The edit code "13301" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentDate_13301(IModule module, bool externalOccurrence) : base(module, "13301", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Only the professional service code field is passed, with no occurrence number, so
			// the check works on the field's single edit value. A null factory result for the
			// fiscal year skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentDate_13301(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30510"].FieldEdit());
		}
    }
}
