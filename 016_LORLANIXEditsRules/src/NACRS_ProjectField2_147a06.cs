namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectField2_147a06
	/// Edit Description:   Project Number 'n' equal to 'RSDY' and Patient Institution Number is not from valid rehabilitation site.Then Severe Warning 
	/// Error/Warning Message:  Project ? is invalid.
	/// Field Involved: NACRS Project Number (31203)
	///      NACRS Project Days of Week (31205)
    ///      Patient Institution Number (30806)
    /// </summary>
    public class NACRS_ProjectField2_147a06 : cEdit
    {
        /// <summary>
        /// The edit code "147a06" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectField2_147a06(IModule module, bool externalOccurrence) : base(module, "147a06", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the occurrence number is forced to 0, as in edit 132a02,
            // so the caller's index is not used against these fields.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Three occurrence sets are passed in order 31203, 31205, 30806. A null factory result
            // skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a06(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }
}
