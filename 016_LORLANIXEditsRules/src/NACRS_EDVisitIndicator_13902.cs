namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_EDVisitIndicator_13902
	/// Edit Description:   Age >= 61, ED Visit Indicator indicates CEEN Visit. Possible Delivery Model indicates CEEN Facility - Warning
	/// Error/Warning Message:  The participating ED facility suggests this ED visit was not a CEEN due to the client age (must be >= 61).	
	/// Field Involved:   NACRS ED Visit Indicator (30417)
	///                   Age Group (99)
    /// </summary>
    public class NACRS_EDVisitIndicator_13902 : cEdit
    {
        /// <summary>
        /// The edit code "13902" passed to the base identifies this rule.
        /// </summary>
        public NACRS_EDVisitIndicator_13902(IModule module, bool externalOccurrence) : base(module, "13902", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Age group comes from the record settings and is passed before the ED Visit Indicator
            // field. A null factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EDVisitIndicator_13902(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIAgeGroup], Module.Fields["FK30417"].FieldEdit());
        }
    }
}
