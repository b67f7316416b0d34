namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_EDDischargeProblem_137a01
	/// Edit Description:   If Presenting Complaint = XXXT or Discharge Problem = XXXT, else Warning
	/// Error/Warning Message:  Unknown Discharge Diagnosis. Discharge Diagnosis should be more specific.
	/// Field Involved:   NACRS ED Discharge Diagnosis (31703)
	///                   NACRS Presenting Complaint (31603)
    /// </summary>
    public class NACRS_EDDischargeProblem_137a01 : cEdit
    {
        /// <summary>
        /// The edit code "137a01" passed to the base identifies this rule.
        /// </summary>
        public NACRS_EDDischargeProblem_137a01(IModule module, bool externalOccurrence) : base(module, "137a01", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Discharge diagnosis comes first and presenting complaint second, mirroring edit
            // 136a01 with the pair swapped. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EDDischargeDiagnosis_137a01(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK31703"].FieldEdit(), Module.Fields["FK31603"].FieldEdit());
        }
    }
}
