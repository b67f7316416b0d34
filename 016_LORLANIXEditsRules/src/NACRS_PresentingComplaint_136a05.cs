namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_PresentingComplaint_136a05
	/// Edit Description:   Sex = Male and Presenting Complaint = Menopausal symptoms or hormone replacement related (106)(percent).
	/// Error/Warning Message:  Demographic: Gender PC+106
	/// Field Involved:   NACRS Presenting Complaint (31603)
    /// </summary>
    public class NACRS_PresentingComplaint_136a05 : cEdit
    {
        /// <summary>
        /// The edit code "136a05" passed to the base identifies this rule.
        /// </summary>
        public NACRS_PresentingComplaint_136a05(IModule module, bool externalOccurrence) : base(module, "136a05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same argument shape as 136a03: record ID, messages, occurrence number, then every
            // complaint occurrence. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PresentingComplaint_136a05(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31603"].FieldEdits());
        }
    }
}
