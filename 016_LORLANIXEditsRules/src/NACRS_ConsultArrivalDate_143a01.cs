namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalDate_143a01
	/// Edit Description:   Consult Facility Cmprhnsv Lvl of Care [FacilityLevelOfCareCmprhnsv] is not = F, Severe Warning
	/// Error/Warning Message:  Consult Date should not be reported for this facility (Provider Organization = X)
	/// Field Involved:   NACRS Consult Arrival Date (31507)
    /// </summary>
    public class NACRS_ConsultArrivalDate_143a01 : cEdit
    {
        /// <summary>
        /// The edit code "143a01" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalDate_143a01(IModule module, bool externalOccurrence) : base(module, "143a01", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the consult arrival date occurrences are passed; any facility level-of-care
            // lookup happens inside the factory method. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalDate_143a01(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31507"].FieldEdits());
        }
    }
}
