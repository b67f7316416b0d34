namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_EDDischargeProblem_137a04
	/// Edit Description:   Age is above Age Group (99) and Discharge Problem is present then Warning
	/// Error/Warning Message:  Client should not present with Discharge Diagnosis XXXX because of Age.
	/// Field Involved:   NACRS ED Discharge problem (31703)
    /// </summary>
    public class NACRS_EDDischargeProblem_137a04 : cEdit
    {
        /// <summary>
        /// The edit code "137a04" passed to the base identifies this rule.
        /// </summary>
        public NACRS_EDDischargeProblem_137a04(IModule module, bool externalOccurrence) : base(module, "137a04", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Discharge diagnosis is passed as all occurrences with the occurrence number. A null
            // factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EDDischargeDiagnosis_137a04(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31703"].FieldEdits());
        }
    }
}
