using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If ED intervention provider field indicates the provider type is "Triage Nurse" or "Nurse Practitioner", "PSA Nurse", or the provider field is blank, then the ED intervention (ED intervention picklist 171) Template Code field must have a Template Description of "Nursing" or "Temp-MedSup-Oncology", or "Temp-Wound Care" or "Temp-Respiratory Care". 
    /// ED Intervention (09211) (ed_intrvntn_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInterventionPicklist_173a01(IModule module, bool externalOccurrence)
        : cEdit(module, "173a01", externalOccurrence)
    {
        /// <summary>
        /// Picklist edits take every occurrence of the field together with occurrenceNumber, so the
        /// rule method decides which occurrence to test.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // FieldEdits() returns all occurrences of FK32504, not only the first one.
            var fieldEdits = Module.Fields["FK32504"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // The argument order here is Site, ModuleSetting, messages, occurrenceNumber,
            // fieldEdits, which differs from the restraint edits.
            editMethods?.EDInterventionPicklist_173a01(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// Intervention code must match a valid value from template code picklist record when template code is not blank. 
    /// ED Intervention (09211) (ed_intrvntn_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInterventionPicklist_173b02(IModule module, bool externalOccurrence)
        : cEdit(module, "173b02", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // This edit reads the same FK32504 occurrences as 173a01; only the rule method applied
            // to them differs.
            var fieldEdits = Module.Fields["FK32504"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the fiscal year, no message is added.
            editMethods?.EDInterventionPicklist_173b02(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If triage template code field indicates "Nurse Practitioner" and ED intervention provider field indicates the provider type is not "Nurse Practitioner", then ED intervention (ED intervention picklist 171) Template Code field must have a Template Description of "NP - Ambulatory" or have "Nursing" or "Temp-MedSup-Oncology" or "Temp-Wound Care" or "Temp-Respiratory Care" as Template Source. 
    /// ED Intervention (09211) (ed_intrvntn_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInterventionPicklist_173a03(IModule module, bool externalOccurrence)
        : cEdit(module, "173a03", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // Again all FK32504 occurrences are passed, and the current occurrence is chosen by
            // occurrenceNumber.
            var fieldEdits = Module.Fields["FK32504"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the fiscal year, no message is added.
            editMethods?.EDInterventionPicklist_173a03(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }

    /// <summary>
    /// If triage template code field indicates "Physician" or "Physician or Dept Head", and ED intervention provider field indicates the provider type is not "Physician", then ED intervention (ED intervention picklist 171) Template Code field must have a Template Description of "Physician" or "Temp-MedSup-Oncology" or "Temp-Wound Care" or "Temp-Respiratory Care". 
    /// ED Intervention (09211) (ed_intrvntn_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_EDInterventionPicklist_173a04(IModule module, bool externalOccurrence)
        : cEdit(module, "173a04", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.ModuleElement.RecordElement[eRecordSettingKey.Module]);

            // The same FK32504 occurrences are checked here against the physician template
            // condition.
            var fieldEdits = Module.Fields["FK32504"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the fiscal year, no message is added.
            editMethods?.EDInterventionPicklist_173a04(Site, ModuleSetting, messages, occurrenceNumber, fieldEdits);
        }
    }
}
