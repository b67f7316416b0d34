namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Edit:   NACRS_ConsultRequestService_132a02
    /// User Story Number:  User Story : 6739, 6718(Enh)
    /// Edit Description:   Consult Service Category = SN if Consultant Specialty = Neurosurgeon (consult.new 6739, 03/17)
    /// Error / Warning Message:  Consult Service Category should be "SN" when Consultant Specialty is "Neurosurgeon". 
    /// Fields Involved:    NACRS Consult Service Category (31506)
    ///                     NACRS Consultant Medical Discipline (30409)
    /// </summary>
    public class NACRS_ConsultRequestService_132a02 : cEdit
    {
        /// <summary>
        /// The edit code "132a02" passed to the base identifies this rule; it is the key that ties
        /// this class to its messages.
        /// </summary>
        public NACRS_ConsultRequestService_132a02(IModule module, bool externalOccurrence) : base(module, "132a02", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit runs as an external occurrence, the caller's occurrence number is
            // replaced by 0 so the whole field set is checked rather than one repeat.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The factory picks the rule set for the record's fiscal year; when it returns null no
            // rule set applies and the edit silently does nothing. Consult Service Category is
            // passed as all occurrences, specialty as a single value.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestService_132a02(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], messages, occurrenceNumber, Module.Fields["FK31506"].FieldEdits(), Module.Fields["FK30409"].FieldEdit());
        }
    }
}
