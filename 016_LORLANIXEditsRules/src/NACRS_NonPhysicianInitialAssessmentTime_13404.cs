namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentTime_13404
	/// Edit Description:   Visit Length > 1 day and NPIA Professional Service Time present then Severe Warning(11/12-12/27.s.2-Consult-26405-Severe Warning)  else NPIA Professional Service Time present Warning
	/// Error / Warning Message:  When Visit Length is greater than 1 day, Non-Physician Initial Assessment should be blank (not applicable). 
	/// Fields Involved:    NACRS Visit Length (None)
	///                     NACRS Non-Physician Initial Assessment Time (30511)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentTime_13404 : cEdit
    {
        /// <summary>
        /// The edit code "13404" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentTime_13404(IModule module, bool externalOccurrence) : base(module, "13404", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// The factory method name starts with "Time" rather than the class's naming pattern;
			// visit length comes from record settings. A null factory result skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TimeNonPhysicianInitialAssessment_13404(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIVisitLength], Module.Fields["FK30511"].FieldEdit());
		}
    }
}
