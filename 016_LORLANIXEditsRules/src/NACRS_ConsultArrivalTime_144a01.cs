namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalTime_144a01
	/// Edit Description:   Consult Facility Cmprhnsv Lvl of Care [FacilityLevelOfCareCmprhnsv] is F and Consult Arrival Date (31507) <> Blank and Consult Arrival Time (31508) = blank then Error
	///                     Else will be handled in NACRS_ConsultArrivalDate_143a01 method.
	/// Error/Warning Message:  Consult Arrival Time should not be blank in Consult Arrival.
	/// Field Involved:   NACRS Consult Arrival Date (31507)
    ///                   NACRS Consult Arrival Time (31508)
    /// </summary>
    public class NACRS_ConsultArrivalTime_144a01 : cEdit
    {
        /// <summary>
        /// The edit code "144a01" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalTime_144a01(IModule module, bool externalOccurrence) : base(module, "144a01", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only arrival time occurrences (31508) are passed; the arrival date and facility
            // level are not arguments here. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalTime_144a01(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31508"].FieldEdits());
        }
    }
}
