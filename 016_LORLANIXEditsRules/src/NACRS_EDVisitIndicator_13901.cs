namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_EDVisitIndicator_13901
	/// Edit Description:   ED Visit Indicator (30417) is not blank, else Warning(11/12-12/27-ED-Consistency of CEEN Data with Age-3.0.c.v-13901 - Warning. ±14 days)
	/// Error/Warning Message:  Community ED Enhancement (CEEN) data should be populated for this client given they were likely seen at a CEEN facility.
	/// Field Involved:   NACRS ED Visit Indicator (30417)
    /// </summary>
    public class NACRS_EDVisitIndicator_13901 : cEdit
    {
        /// <summary>
        /// The edit code "13901" passed to the base identifies this rule.
        /// </summary>
        public NACRS_EDVisitIndicator_13901(IModule module, bool externalOccurrence) : base(module, "13901", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the ED Visit Indicator is passed as a single value. When no rule set exists for
            // the fiscal year, nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EDVisitIndicator_13901(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30417"].FieldEdit());
        }
    }
}
