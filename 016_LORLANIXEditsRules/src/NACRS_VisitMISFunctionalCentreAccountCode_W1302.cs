namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    /// <summary>
	/// Edit :  NACRS_VisitMISFunctionalCentreAccountCode_W1302
    /// User Story: 12468
    /// Edit Description:   Visit MIS functional center account code missing or invalid (3.26d - account code corrected by CIHI) Severe Warning
	/// Error/Warning Message:  Visit MIS functional center account code missing or invalid (3.26d) Account code was replaced with the value from the receiving R.
	/// Field Involved:   MIS Analysis - Facility Code FK30405
    ///                   MIS Analysis - Functional Center FK32304
    /// </summary>
    public class NACRS_VisitMISFunctionalCentreAccountCode_W1302 : cEdit
    {
        /// <summary>
        /// The edit code "W1302" passed to the base identifies this rule.
        /// </summary>
        public NACRS_VisitMISFunctionalCentreAccountCode_W1302(IModule module, bool externalOccurrence) : base(module, "W1302", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The facility code's original value is read from FieldElements[1], so the field must
            // hold an element at index 1, and is parsed to a long by ParseLong before the method
            // sees it. The same field is also passed as its edit value. A null factory result
            // skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitMISFunctionalCentreAccountCode_W1302(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], cCommonMethods.ParseLong(Module.Fields["FK30405"].FieldElements[1][eFieldValueKey.Original]), Module.Fields["FK30405"].FieldEdit(), Module.Fields["FK32304"].FieldEdit());
        }
    }
}
