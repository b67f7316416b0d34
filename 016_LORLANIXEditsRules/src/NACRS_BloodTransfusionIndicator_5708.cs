namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_BloodTransfusionIndicator_5708
    /// User Story: 6557(Warning), 6293(Enh)
	/// Edit Description:   When Date of Birth <= 06/01/2007. Or Date of Birth != Blank, Severe Warning(Reject if else is Unable to Determine)
	/// Error/Warning Message:  Blood transfusion transfusion indicator cannot be reported.
    /// Fields Involved: NACRS (30902)
    ///                  NACRS (30923)
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_5708 : cEdit
    {
        /// <summary>
        /// The edit code "5708" passed to the base identifies this rule.
        /// </summary>
        public NACRS_BloodTransfusionIndicator_5708(IModule module, bool externalOccurrence) : base(module, "5708", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Fields 30902 and 30923 are passed as single values in that order. When no rule set
            // exists for the fiscal year, the factory returns null and nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodTransfusionIndicator_5708(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30902"].FieldEdit(), Module.Fields["FK30923"].FieldEdit());
        }
    }
}
