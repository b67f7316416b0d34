namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalDate_143a03
	/// Edit Description:   If Consultant medical specialty (30409) = 98 - Not Applicable and Consult Arrival Date (31507) <> Blank
	/// Error/Warning Message:  Consult Arrival Date (X) must not be reported when the Consultant's Medical Specialty is specified as Not Applicable.
	/// Field Involved:   NACRS Consultant Medical Specialty (30409)
    ///                   NACRS Consult Arrival Date (31507)
    /// </summary>
    public class NACRS_ConsultArrivalDate_143a03 : cEdit
    {
        /// <summary>
        /// The edit code "143a03" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalDate_143a03(IModule module, bool externalOccurrence) : base(module, "143a03", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arrival dates are passed as all occurrences, while specialty 30409 is a single value
            // shared by every occurrence. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalDate_143a03(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31507"].FieldEdits(), Module.Fields["FK30409"].FieldEdit());
        }
    }
}
