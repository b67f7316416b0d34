namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentTime_13401
	/// Edit Description:   If NPIA Professional Service Code is any of Category (2401-2449, 2460-2499, 2560-2599, 2700-2799, 9596), 
	///                          then NPIA Professional Time must not be equal to blank(default), else Warning(11/12-12/27.s.2-Consult-26404 - Severe Warning)
	/// Error / Warning Message:  Non-Physician Initial Assessment Time is applicable (Professional Service Code: X) and must not equal a default value, as defined by the CIHI standard. 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Professional Service Code (30510)
	///                     Non-Physician Initial Assessment Time (30511)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentTime_13401 : cEdit
    {
        /// <summary>
        /// The edit code "13401" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentTime_13401(IModule module, bool externalOccurrence) : base(module, "13401", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Only field 30511 is passed; the professional service code 30510 is not, so any
			// dependency on it must be resolved inside the factory method. A null factory result
			// skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentTime_13401(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30511"].FieldEdit());
		}
    }
}
