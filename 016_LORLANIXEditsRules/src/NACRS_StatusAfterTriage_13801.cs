namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_StatusAfterTriage_13801
	/// Edit Description:   If Status After Triage (30218) = CEEN and ED Visit Indicator (30417) does not equal Y, else Warning(11/12-Problems with Stand of Vol and Compl-3.0.c.viii-ED-Warning("13801")
	/// Error/Warning Message:  Status After Triage (30218) Community ED Enhanced should be coded when Stand of Volume and Complexity (SOVC) = SOVEN.
	/// Field Involved:   NACRS Status After Triage (30218)
    /// </summary>
    public class NACRS_StatusAfterTriage_13801 : cEdit
    {
        /// <summary>
        /// The edit code "13801" passed to the base identifies this rule.
        /// </summary>
        public NACRS_StatusAfterTriage_13801(IModule module, bool externalOccurrence) : base(module, "13801", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only Status After Triage (30218) is passed; the ED Visit Indicator is not, so the
            // rule's dependency on it lies inside the factory method. A null factory result skips
            // the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StatusAfterTriage_13801(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30218"].FieldEdit());
        }
    }
}
