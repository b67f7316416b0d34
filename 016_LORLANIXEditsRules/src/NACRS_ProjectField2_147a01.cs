namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectField2_147a01
	/// Edit Description:   If Project Days of Wk <> 1 - 7 or <> blank, then Error
	/// Error/Warning Message:  Project ? is invalid.
	/// Field Involved:   NACRS Project Number (31203)
	///                   NACRS Project Days of Week (31205)
    /// </summary>
    public class NACRS_ProjectField2_147a01 : cEdit
    {
        /// <summary>
        /// The edit code "147a01" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectField2_147a01(IModule module, bool externalOccurrence) : base(module, "147a01", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Project number and days-of-week occurrence sets are passed in that order, indexed by
            // the same occurrence number. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a01(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits());
        }
    }
}
