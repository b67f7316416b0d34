namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_PresentingComplaint_136a01
	/// Edit Description:   If Presenting Complaint = XXXT or Discharge Problem = XXXT, else Warning
	/// Error/Warning Message:  Unknown Presenting Complaint. Presenting complaint should be more specific.
	/// Field Involved:   NACRS Presenting Complaint (31603)
	///                   NACRS ED Discharge Diagnosis (31703)
    /// </summary>
    public class NACRS_PresentingComplaint_136a01 : cEdit
    {
        /// <summary>
        /// The edit code "136a01" passed to the base identifies this rule.
        /// </summary>
        public NACRS_PresentingComplaint_136a01(IModule module, bool externalOccurrence) : base(module, "136a01", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Presenting complaint and discharge diagnosis are passed as single values, complaint
            // first; edit 137a01 passes the same pair in reverse order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PresentingComplaint_136a01(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK31603"].FieldEdit(), Module.Fields["FK31703"].FieldEdit());
        }
    }
}
