namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_EDVisitIndicator_13903
	/// Edit Description:   ED Visit Indicator indicates CEEN, ED Declaration of Pediatrics<>5, Warning(11/12 - Age Group Inconsistency (CEEN) - 3.1.d.i - ED - 13903 - Warning - Warning - >+-14 days or Visit New[Cannot be changed])
	/// Error/Warning Message:  The participating ED facility suggests this ED visit was not a CEEN as the client age does not fall within the criteria of Age Group 3 (5-17 years).
	/// Field Involved:   NACRS ED Visit Indicator (30417)
	///                   Age Group (99)
    /// </summary>
    public class NACRS_EDVisitIndicator_13903 : cEdit
    {
        /// <summary>
        /// The edit code "13903" passed to the base identifies this rule.
        /// </summary>
        public NACRS_EDVisitIndicator_13903(IModule module, bool externalOccurrence) : base(module, "13903", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Identical arguments to edit 13902; the two differ only in the factory method called.
            // A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EDVisitIndicator_13903(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIAgeGroup], Module.Fields["FK30417"].FieldEdit());
        }
    }
}
