namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentDate_13305
    /// User Story Number:  User Story : 6794
	/// Edit Description:   Visit Length > 1 day and NPIA Professional Service Code present then Severe Warning(11/12-12/27.s.2-Consult-26405-Severe Warning)  else NPIA Professional Service Code present Warning
	/// Error / Warning Message:  When Visit Length is greater than 1 day, Non-Physician Initial Assessment should be blank (not applicable). 
	/// Fields Involved:    NACRS Visit Length (None)
	///                     NACRS Non-Physician Initial Assessment Professional Service Code (30510)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentDate_13305 : cEdit
    {
        /// <summary>
        /// The edit code "13305" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentDate_13305(IModule module, bool externalOccurrence) : base(module, "13305", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Visit length comes from the record settings, not from a module field, so it is read
			// per record rather than per occurrence. A null factory result skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentDate_13305(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIVisitLength], Module.Fields["FK30510"].FieldEdit());
		}
    }
}
