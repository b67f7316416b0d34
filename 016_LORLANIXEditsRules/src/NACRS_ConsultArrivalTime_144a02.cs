namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalTime_144a02
	/// Edit Description:   If Consult Service Category(31506) <> CN and Consult Arrival Time <> blank, then Error
	///                     Else if Consult Medical discipline (30409) = 98 - Not applicable and Consult Arrival time <> blank, then Error
	/// Error/Warning Message:  When Consult Service Category is not "CN", Consult Arrival Time (X) should be blank(not applicable). 
	///                         When Consultant's Medical Specialty is specified as Not Applicable, Consult Arrival Time (X) should be blank(not applicable).
	/// Field Involved:   NACRS Consult Service Category (31506)
    ///                   NACRS Consult Arrival Time (31508)
    /// </summary>
    public class NACRS_ConsultArrivalTime_144a02 : cEdit
    {
        /// <summary>
        /// The edit code "144a02" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalTime_144a02(IModule module, bool externalOccurrence) : base(module, "144a02", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Field 31508 occurrences are passed, not 31507 or 31506, together with specialty
            // 30409 as a single value. The method receives these positionally. A null factory
            // result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalTime_144a02(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31508"].FieldEdits(), Module.Fields["FK30409"].FieldEdit());
        }
    }
}
