namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit:   NACRS_NonPhysicianInitialAssessmentDate_13308
    /// User Story Number:  User Story : 6794
	/// Edit Description:   NPIA Professional Date cannot be > Discharge Date else Warning
	/// Error / Warning Message:  Non-Physician Initial Assessment Date (X) is after Separation Date. 
	/// Fields Involved:    NACRS Non-Physician Initial Assessment Professional Service Code (30510)
	///                     Non-Physician Initial Assessment Date (30511)
	///						NACRS Separation Date (30204)
	///						Separation Time (30205)
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessmentDate_13308 : cEdit
    {
        /// <summary>
        /// The edit code "13308" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentDate_13308(IModule module, bool externalOccurrence) : base(module, "13308", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// Uses the same field keys 30204 and 30205 as edit 13303, passed in the same order
			// after the code and date. A null factory result for the fiscal year skips the edit.
			NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentDate_13308(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30510"].FieldEdit(), Module.Fields["FK30511"].FieldEdit(), Module.Fields["FK30204"].FieldEdit(), Module.Fields["FK30205"].FieldEdit());
		}
    }
}
