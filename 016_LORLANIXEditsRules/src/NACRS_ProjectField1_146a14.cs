namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectField1_146a14
	/// Edit Description:   Project Time (31204) = '-1',. Then Error
	/// Error/Warning Message:  Project ? is invalid.
	/// Field Involved:   NACRS Project Number (31203)
	///                   NACRS Project Time (31204)
    /// </summary>
    public class NACRS_ProjectField1_146a14 : cEdit
    {
        /// <summary>
        /// The edit code "146a14" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectField1_146a14(IModule module, bool externalOccurrence) : base(module, "146a14", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only project time occurrences are passed, not the project number. A null factory
            // result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_146a14(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31204"].FieldEdits());
        }
    }
}
