namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ProjectNumber_145a02
	/// Edit Description:   If Project Numbers <> Project ID numbers for lab requisitions fields, then severe warning
	/// Error/Warning Message:  Project Number (X) is invalid given the Date of Visit.
	/// Field Involved:   NACRS Project Number (31203)
    /// </summary>
    public class NACRS_ProjectNumber_145a02 : cEdit
    {
        /// <summary>
        /// The edit code "145a02" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ProjectNumber_145a02(IModule module, bool externalOccurrence) : base(module, "145a02", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Project numbers are passed as all occurrences with the occurrence number. A null
            // factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_145a02(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits());
        }
    }
}
