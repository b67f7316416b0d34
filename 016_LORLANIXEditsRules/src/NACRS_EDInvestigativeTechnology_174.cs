using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// At least one valid Diagnostic Imaging Code or Medical Biochemistry Code or Medical Genetics Code or Medical Hematology Code or Medical Microbiology and Immunology Code or Medical Pathology Code or Pharmacy or Unknown code must exist in the ED intervention (ED investigative technology picklist 177) Template Code field. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInvestigativeTechnology_174a01(IModule module, bool externalOccurrence)
        : cEdit(module, "174a01", externalOccurrence)
    {
        /// <summary>
        /// All investigation occurrences are passed so that the rule can test whether at least one
        /// of them holds a valid code.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // FK32554 is read for every occurrence, not just the first.
            var fieldEdits = Module.Fields["FK32554"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped and no message is
            // produced.
            editMethods?.EDInvestigativeTechnology_174a01(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If laboratory type field indicates "Diagnostic Imaging" or "Medical Biochemistry" or "Medical Genetics" or "Medical Hematology" or "Medical Microbiology and Immunology" or "Medical Pathology", and laboratory code field has a valid value, then ED investigative technology code must match a valid value from ED investigative taxonomy picklist record. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd), 
    /// Laboratory Type (06112) (lab_type), 
    /// 
    /// Laboratory Code (09212) (lab_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInvestigativeTechnology_174a02(IModule module, bool externalOccurrence)
        : cEdit(module, "174a02", externalOccurrence)
    {
        /// <summary>
        /// This edit passes two fields by position, so the order must be kept.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // fieldEdits1 is FK32555 and fieldEdits2 is FK32554, the reverse of the order used in
            // 175a01. Keep each edit's own order.
            var fieldEdits1 = Module.Fields["FK32555"].FieldEdits();
            var fieldEdits2 = Module.Fields["FK32554"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped and no message is
            // produced.
            editMethods?.EDInvestigativeTechnology_174a02(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits1, fieldEdits2);
        }
    }

    /// <summary>
    /// Investigation code must match a valid value from ED investigative taxonomy picklist record. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInvestigativeTechnology_174b03(IModule module, bool externalOccurrence)
        : cEdit(module, "174b03", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // All occurrences of FK32554 are passed, and the one to test is selected by
            // occurrenceNumber.
            var fieldEdits = Module.Fields["FK32554"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.EDInvestigativeTechnology_174b03(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If ED intervention provider field indicates the provider type is "Triage Nurse" or "Nurse Practitioner", "PSA Nurse", or the provider field is blank when any investigation columns have valid data, the ED investigative technology code must have a Template Code that matches a valid Template Code from ED investigative taxonomy picklist table on Picklist 231 where the Template Code Description is equal to “Nursing” or “Temp-MedSup-Oncology” or "Temp-Wound Care" or "Temp-Respiratory Care". 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInvestigativeTechnology_174a04(IModule module, bool externalOccurrence)
        : cEdit(module, "174a04", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // This edit passes the same FK32554 occurrences as 174b03 but applies the
            // provider-dependent template rule.
            var fieldEdits = Module.Fields["FK32554"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.EDInvestigativeTechnology_174a04(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If investigative code field is not blank, the investigative code field in the template code column must be the same code as indicated in the investigative code column in the PDF when within range.Also, when the investigative code is not blank and the investigation counter is within range, the template code field cannot be BLANK or NULL. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInvestigativeTechnology_174a05(IModule module, bool externalOccurrence)
        : cEdit(module, "174a05", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // The occurrence counter range check is done inside the rule method using
            // occurrenceNumber and these occurrences.
            var fieldEdits = Module.Fields["FK32554"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.EDInvestigativeTechnology_174a05(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If lab type code field is blank and investigative code field is not blank and the counter for the given occurrence is within range, the lab code field cannot be valid. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd), 
    /// Laboratory Code (09212) (lab_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a01(IModule module, bool externalOccurrence)
        : cEdit(module, "175a01", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // Here fieldEdits1 is FK32554 and fieldEdits2 is FK32555, opposite to 174a02. The rule
            // method depends on this order.
            var fieldEdits1 = Module.Fields["FK32554"].FieldEdits();
            var fieldEdits2 = Module.Fields["FK32555"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.NumberOfEDInvestigativeTechnologiesPerformed_175a01(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits1, fieldEdits2);
        }
    }

    /// <summary>
    /// If method not performed field and Investigative type field is not blank, the Investigation counter within range the Investigative type field cannot be blank. 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// Method Not Performed Indicator (09214) (id_not_performed_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(IModule module, bool externalOccurrence)
        : cEdit(module, "175a02", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // Only the FK32555 occurrences are passed to this edit.
            var fieldEdits = Module.Fields["FK32555"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.NumberOfEDInvestigativeTechnologiesPerformed_175a02(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// ED Investigative Technology is mandatory when an ED Investigation was performed.
    /// The method not more than the name  and item is not more than the description generate the mandatory edit.
    /// Counter is greater than 2 and when Investigative Method Not–Performed Indicator is populated and no instance of Investigative Method Not–Performed Indicator is populated (that is counter =1 and 2) then field 155 is mandatory.
    /// 
    /// Ed Investigative Technology Code (09213) (ed_invst_cd)
    /// 
    /// Method Not Performed Indicator (09214) (id_not_performed_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(IModule module, bool externalOccurrence)
        : cEdit(module, "175a03", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // The FK32555 occurrences are passed so the rule can look across counters, for example
            // occurrences 1 and 2 against those above them.
            var fieldEdits = Module.Fields["FK32555"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.NumberOfEDInvestigativeTechnologiesPerformed_175a03(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }
}
