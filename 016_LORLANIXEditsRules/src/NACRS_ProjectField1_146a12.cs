namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectField1_146a12
	/// Edit Description:   If Project Hours <> Valid time in Project Time (31204). Then Error
	/// Error/Warning Message:  Project ? is invalid.
	/// Field Involved:   NACRS Project Number (31203)
	///                   NACRS Project Time (31204)
    /// </summary>
    public class NACRS_ProjectField1_146a12 : cEdit
    {
        /// <summary>
        /// The edit code "146a12" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectField1_146a12(IModule module, bool externalOccurrence) : base(module, "146a12", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Project number and project time occurrence sets are passed in that order with the
            // occurrence number. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a12(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31204"].FieldEdits());
        }
    }
}
