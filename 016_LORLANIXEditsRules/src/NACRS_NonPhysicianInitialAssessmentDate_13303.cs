namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentDate_13303
    /// User Story Number:  User Story : 6794
	/// Edit Description:   NPIA Professional Service Date >= Arrival Date else Warning(11/12-12/27-2.s-Consult-26403-Severe Warning) For (DateAssessmentComplete < DateArrived || (DateAssessmentComplete = DateArrived && TimeAssessmentComplete < TimeArrived))
	/// Error / Warning Message:  Non-Physician Initial Assessment Date/Time (X) precedes Presentation Date/time. Validate Code. 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Professional Service Code (30510)
	///                     Non-Physician Initial Assessment Date (30511)
	///						NACRS Arrival Date (30204)
	///						Arrival Time (30205)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentDate_13303 : cEdit
    {
        /// <summary>
        /// The edit code "13303" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentDate_13303(IModule module, bool externalOccurrence) : base(module, "13303", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Field keys 30204 and 30205 are passed after the assessment code and date; the method
			// receives them in that order, so swapping keys changes which dates are compared. A
			// null factory result skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentDate_13303(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30510"].FieldEdit(), Module.Fields["FK30511"].FieldEdit(), Module.Fields["FK30204"].FieldEdit(), Module.Fields["FK30205"].FieldEdit());
		}
    }
}
