namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalDate_143a02
	/// Edit Description:   If Consult Service Category <> CN and Consult Arrival Date <> blank, then Error
    ///                     Else if Visit Type Indicator = Consult (30214) and (Consult arrival date <> None) and (Consult Service Category = CN), then reject - Error(E)
	/// Error/Warning Message:  When Visit Type Indicator is "Consult (39)", then Consult Arrival Date (X) should be blank(not applicable). When Consult Service Category is not CN, Consult Arrival Date (X) should be blank(not applicable).
	/// Field Involved:   NACRS Consult Service Category (31506)
    ///                   NACRS Consult Arrival Date (31507)
    ///                   NACRS_Visit_Type_Indicator(30214)
    /// </summary>
    public class NACRS_ConsultArrivalDate_143a02 : cEdit
    {
        /// <summary>
        /// The edit code "143a02" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalDate_143a02(IModule module, bool externalOccurrence) : base(module, "143a02", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Fields 31507 and 31508 are passed as all occurrences, with the occurrence number
            // selecting the repeat. Consult Service Category (31506) and Visit Type Indicator
            // (30214) are not among the arguments. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalDate_143a02(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31507"].FieldEdits(), Module.Fields["FK31508"].FieldEdits());
        }
    }
}
