namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalDate_143a04
	/// Edit Description:   IF Consult Gender(31504) = B and Consult Arrival Date (31507) <> Blank then Error 
	///                     Else if Consult Gender(31504) <> Blank and Consult Gender(31504) not matches with Consult Arrival Date(31507) then Error
	/// Error/Warning Message:  Consult Arrival Date (X) must not be reported with Specified Consult Gender (X).
	/// Field Involved:   NACRS Consult Gender (31504)
    ///                   NACRS Consult Arrival Date (31507)
    /// </summary>
    public class NACRS_ConsultArrivalDate_143a04 : cEdit
    {
        /// <summary>
        /// The edit code "143a04" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalDate_143a04(IModule module, bool externalOccurrence) : base(module, "143a04", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Four occurrence sets are passed in the order 31507, 31508, 31503, 31504; the method
            // reads them by position, so the order must match. A null factory result skips the
            // edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalDate_143a04(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31507"].FieldEdits(), Module.Fields["FK31508"].FieldEdits(), Module.Fields["FK31503"].FieldEdits(), Module.Fields["FK31504"].FieldEdits());
        }
    }
}
