namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_ConsultArrivalDate_143a05
	/// Edit Description:   IF Consult Gender(31504) = T and Consult Arrival Date (31507) <> Blank then Error 
	///                     Else if Consult Gender(31504) <> Blank and Consult Gender(31504) not matches with Consult Arrival Date(31507) then Error
	/// Error/Warning Message:  Consult Arrival Date (X) must not be reported with Specified Consult Gender (X).
	/// Field Involved:   NACRS Consult Gender (31504)
    ///                   NACRS Consult Arrival Date (31507)
    /// </summary>
    public class NACRS_ConsultArrivalDate_143a05 : cEdit
    {
        /// <summary>
        /// The edit code "143a05" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultArrivalDate_143a05(IModule module, bool externalOccurrence) : base(module, "143a05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same fields and order as edit 143a04; only the factory method differs. A null
            // factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultArrivalDate_143a05(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31507"].FieldEdits(), Module.Fields["FK31508"].FieldEdits(), Module.Fields["FK31503"].FieldEdits(), Module.Fields["FK31504"].FieldEdits());
        }
    }
}
