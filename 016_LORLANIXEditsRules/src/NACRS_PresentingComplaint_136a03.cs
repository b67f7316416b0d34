namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_PresentingComplaint_136a03
	/// Edit Description:   Age is above Age Group (99) and Presenting Complaint present then Warning
	/// Error/Warning Message:  Client should not present with Presenting Complaint XXXX because of Age.
	/// Field Involved:   NACRS Presenting Complaint (31603)
    /// </summary>
    public class NACRS_PresentingComplaint_136a03 : cEdit
    {
        /// <summary>
        /// The edit code "136a03" passed to the base identifies this rule.
        /// </summary>
        public NACRS_PresentingComplaint_136a03(IModule module, bool externalOccurrence) : base(module, "136a03", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The complaint is passed as all occurrences with the occurrence number, so the method
            // chooses which repeat to check. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PresentingComplaint_136a03(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31603"].FieldEdits());
        }
    }
}
