namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectField2_147a02
	/// Edit Description:   If Project Days of Wk is not Blank and Project Number = Collection, Transfusion, then severe warning
	/// Error/Warning Message:  Project ? is invalid.
	/// Field Involved:   NACRS Project Number (31203)
	///                   NACRS Project Days of Week (31205)
    /// </summary>
    public class NACRS_ProjectField2_147a02 : cEdit
    {
        /// <summary>
        /// The edit code "147a02" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectField2_147a02(IModule module, bool externalOccurrence) : base(module, "147a02", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same arguments as edit 147a01; only the factory method differs. A null factory
            // result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a02(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits());
        }
    }
}
