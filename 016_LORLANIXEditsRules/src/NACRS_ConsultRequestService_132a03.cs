namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Edit:   NACRS_ConsultRequestService_132a03
    /// User Story Number:  User Story : 6739, 6718(Enh)
    /// Edit Description:   If Consultant Gender = B then Consult Service Category cannot = AN
    /// Error / Warning Message:  Consult Service Category cannot be "AN" when Consultant Gender is "B". 
    /// Fields Involved:    NACRS Consult Service Category (31506)
    ///                     NACRS Consultant Gender (31504)
    /// </summary>
    public class NACRS_ConsultRequestService_132a03 : cEdit
    {
        /// <summary>
        /// The edit code "132a03" passed to the base identifies this rule.
        /// </summary>
        public NACRS_ConsultRequestService_132a03(IModule module, bool externalOccurrence) : base(module, "132a03", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike 132a02, the occurrence number is passed through unchanged even for external
            // occurrences. Both category and gender are passed as all occurrences; a null factory
            // result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestService_132a03(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31506"].FieldEdits(), Module.Fields["FK31504"].FieldEdits());
        }
    }
}
