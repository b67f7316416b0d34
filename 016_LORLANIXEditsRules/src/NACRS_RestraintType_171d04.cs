using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Restraint reason should not be provided if restraint was not used.
    /// Restraint Type (09163) (restraint_type)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_RestraintType_171d04(IModule module, bool externalOccurrence)
        : cEdit(module, "171d04", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every field is read at occurrence 1 through FieldEdit(1), so this edit looks only at
            // the first occurrence whatever occurrenceNumber is passed in.
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32021"].FieldEdit(1));

            // The factory picks the rule set by the record's fiscal year. When it returns null for
            // a year with no rule set, the null-conditional call below is skipped, no message is
            // added and the record passes this edit.
            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // Restraint rule methods take messages first and Site second, while the picklist rule
            // methods take Site first, so keep each call site's argument order when copying one.
            editMethods?.RestraintType_171c04(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If physical restraint frequency of use record is "Not performed" or is blank, then associated frequency of restraint use (physical restraint) field must be "Not performed" or blank. 
    /// Physical Restraint Frequency of Use (09189) (restraint_5point_freq_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172a01(IModule module, bool externalOccurrence)
        : cEdit(module, "172a01", externalOccurrence)
    {
        /// <summary>
        /// This edit reads one field, the physical restraint frequency at its first occurrence; the
        /// 172b01 to 172d01 edits read the chemical, locked door and mechanical fields in the same
        /// way.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK32016 is the same field that 172a02 and 172a03 pass second, as DataType2,
            // alongside FK32015.
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32016"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // A null factory result skips the check, so no message is produced for a fiscal year
            // without a rule set.
            editMethods?.FrequencyOfRestraintUse_172a01(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If chemical restraint frequency of use record is "Not performed" or is blank, then associated frequency of restraint use (chemical restraint) field must be "Not performed" or blank.
    /// Chemical Restraint Frequency of Use (09191) (restraint_chem_freq_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172b01(IModule module, bool externalOccurrence)
        : cEdit(module, "172b01", externalOccurrence)
    {
        /// <summary>
        /// This is the chemical restraint counterpart of 172a01 and reads FK32018, the second field
        /// of the 172b02 pair.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32018"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, nothing runs and no message is added.
            editMethods?.FrequencyOfRestraintUse_172b01(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If locked door/area restraint frequency of use record is "Not performed" or is blank, then associated frequency of restraint use (locked door/area restraint) field must be "Not performed" or blank. 
    /// Locked Door/Area Restraint Frequency of Use (09193) (restraint_locked_freq_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172c01(IModule module, bool externalOccurrence)
        : cEdit(module, "172c01", externalOccurrence)
    {
        /// <summary>
        /// This is the locked door/area counterpart of 172a01 and reads FK32020, the second field
        /// of the 172c02 pair.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32020"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, nothing runs and no message is added.
            editMethods?.FrequencyOfRestraintUse_172c01(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If mechanical restraint frequency of use record is "Not performed" or is blank, then associated frequency of restraint use (mechanical restraint) field must be "Not performed" or blank. 
    /// Mechanical Restraint Frequency of Use (09195) (restraint_mech_freq_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172d01(IModule module, bool externalOccurrence)
        : cEdit(module, "172d01", externalOccurrence)
    {
        /// <summary>
        /// This is the mechanical restraint counterpart of 172a01 and reads FK32022, the second
        /// field of the 172d02 pair.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32022"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, nothing runs and no message is added.
            editMethods?.FrequencyOfRestraintUse_172d01(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If physical restraint frequency of use record has a valid value, associated frequency of restraint use (physical restraint) field must be "Not performed" or have a valid value. 
    /// Physical Restraint Frequency of Use (09189) (restraint_5point_freq_cd), 
    /// Frequency of Restraint Use (Physical Restraint) (09190) (restraint_5point_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172a02(IModule module, bool externalOccurrence)
        : cEdit(module, "172a02", externalOccurrence)
    {
        /// <summary>
        /// This edit compares two fields, so the order of DataType1 and DataType2 matters: the rule
        /// method receives them by position.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // DataType1 is FK32015 and DataType2 is FK32016, both at occurrence 1. Swapping them
            // would test the condition against the wrong field without any compile error.
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32015"].FieldEdit(1), Module.Fields["FK32016"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // If the factory returns null, the pair is not checked at all.
            editMethods?.FrequencyOfRestraintUse_172a02(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If chemical restraint frequency of use record has a valid value, associated frequency of restraint use (chemical restraint) field must be "Not performed" or have a valid value. 
    /// Chemical Restraint Frequency of Use (09191) (restraint_chem_freq_cd), 
    /// Frequency of Restraint Use (Chemical Restraint) (09192) (restraint_chem_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172b02(IModule module, bool externalOccurrence)
        : cEdit(module, "172b02", externalOccurrence)
    {
        /// <summary>
        /// This is the chemical pair: FK32017 first and FK32018 second, in the same positional
        /// order as 172a02.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both fields are read at occurrence 1 only, whatever occurrenceNumber is.
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32017"].FieldEdit(1), Module.Fields["FK32018"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // The pair is not checked when no rule set exists for the fiscal year.
            editMethods?.FrequencyOfRestraintUse_172b02(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If locked door/area restraint frequency of use record has a valid value, associated frequency of restraint use (locked door/area restraint) field must be "Not performed" or have a valid value. 
    /// Locked Door/Area Restraint Frequency of Use (09193) (restraint_locked_freq_cd), 
    /// Frequency of Restraint Use (Locked Door/Area Restraint) (09194) (restraint_locked_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172c02(IModule module, bool externalOccurrence)
        : cEdit(module, "172c02", externalOccurrence)
    {
        /// <summary>
        /// This is the locked door/area pair: FK32019 first and FK32020 second.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only occurrence 1 of each field is read.
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32019"].FieldEdit(1), Module.Fields["FK32020"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // The pair is not checked when no rule set exists for the fiscal year.
            editMethods?.FrequencyOfRestraintUse_172c02(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If mechanical restraint frequency of use record has a valid value, associated frequency of restraint use (mechanical restraint) field must be "Not performed" or have a valid value.
    /// Mechanical Restraint Frequency of Use (09195) (restraint_mech_freq_cd), 
    /// Frequency of Restraint Use (Mechanical Restraint) (09196) (restraint_mech_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172d02(IModule module, bool externalOccurrence)
        : cEdit(module, "172d02", externalOccurrence)
    {
        /// <summary>
        /// This is the mechanical pair: FK32021 first and FK32022 second.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only occurrence 1 of each field is read.
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32021"].FieldEdit(1), Module.Fields["FK32022"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // The pair is not checked when no rule set exists for the fiscal year.
            editMethods?.FrequencyOfRestraintUse_172d02(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If physical restraint frequency of use record is "Not performed" or blank, then associated frequency of restraint use (physical restraint) field must be "Not performed" or blank. 
    /// Physical Restraint Frequency of Use (09189) (restraint_5point_freq_cd), 
    /// Frequency of Restraint Use (Physical Restraint) (09190) (restraint_5point_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172a03(IModule module, bool externalOccurrence)
        : cEdit(module, "172a03", externalOccurrence)
    {
        /// <summary>
        /// This edit reads the same FK32015/FK32016 pair as 172a02 but calls the 172a03 rule; the
        /// two differ only in the condition the rule method applies.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Keep DataType1 as FK32015 and DataType2 as FK32016, because the rule method relies
            // on their position.
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32015"].FieldEdit(1), Module.Fields["FK32016"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172a03(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If chemical restraint frequency of use record is "Not performed" or blank, then associated frequency of restraint use (chemical restraint) field must be "Not performed" or blank. 
    /// Chemical Restraint Frequency of Use (09191) (restraint_chem_freq_cd), 
    /// Frequency of Restraint Use (Chemical Restraint) (09192) (restraint_chem_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172b03(IModule module, bool externalOccurrence)
        : cEdit(module, "172b03", externalOccurrence)
    {
        /// <summary>
        /// This is the chemical counterpart of 172a03, reading FK32017 then FK32018.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32017"].FieldEdit(1), Module.Fields["FK32018"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172b03(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If locked door/area restraint frequency of use record is "Not performed" or blank, then associated frequency of restraint use (locked door/area restraint) field must be "Not performed" or blank. 
    /// Locked Door/Area Restraint Frequency of Use (09193) (restraint_locked_freq_cd), 
    /// Frequency of Restraint Use (Locked Door/Area Restraint) (09194) (restraint_locked_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172c03(IModule module, bool externalOccurrence)
        : cEdit(module, "172c03", externalOccurrence)
    {
        /// <summary>
        /// This is the locked door/area counterpart of 172a03, reading FK32019 then FK32020.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32019"].FieldEdit(1), Module.Fields["FK32020"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172c03(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If mechanical restraint frequency of use record is "Not performed" or blank, then associated frequency of restraint use (mechanical restraint) field must be "Not performed" or blank. 
    /// Mechanical Restraint Frequency of Use (09195) (restraint_mech_freq_cd), 
    /// Frequency of Restraint Use (Mechanical Restraint) (09196) (restraint_mech_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172d03(IModule module, bool externalOccurrence)
        : cEdit(module, "172d03", externalOccurrence)
    {
        /// <summary>
        /// This is the mechanical counterpart of 172a03, reading FK32021 then FK32022.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType1, DataType2) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32021"].FieldEdit(1), Module.Fields["FK32022"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172d03(messages, Site, ModuleSetting, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If physical restraint frequency of use record has a valid value, associated frequency of restraint use (physical restraint) field must have a valid value. 
    /// Physical Restraint Frequency of Use (09189) (restraint_5point_freq_cd), 
    /// Frequency of Restraint Use (Physical Restraint) (09190) (restraint_5point_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172a04(IModule module, bool externalOccurrence)
        : cEdit(module, "172a04", externalOccurrence)
    {
        /// <summary>
        /// Unlike 172a02, this edit passes only the second field of the pair, FK32016, at
        /// occurrence 1.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32016"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172a04(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If chemical restraint frequency of use record has a valid value, associated frequency of restraint use (chemical restraint) field must have a valid value. 
    /// Chemical Restraint Frequency of Use (09191) (restraint_chem_freq_cd), 
    /// Frequency of Restraint Use (Chemical Restraint) (09192) (restraint_chem_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172b04(IModule module, bool externalOccurrence)
        : cEdit(module, "172b04", externalOccurrence)
    {
        /// <summary>
        /// This edit passes only FK32018, the second field of the chemical pair.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32018"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172b04(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If locked door/area restraint frequency of use record has a valid value, associated frequency of restraint use (locked door/area restraint) field must have a valid value. 
    /// Locked Door/Area Restraint Frequency of Use (09193) (restraint_locked_freq_cd), 
    /// Frequency of Restraint Use (Locked Door/Area Restraint) (09194) (restraint_locked_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172c04(IModule module, bool externalOccurrence)
        : cEdit(module, "172c04", externalOccurrence)
    {
        /// <summary>
        /// This edit passes only FK32020, the second field of the locked door/area pair.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32020"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no message is added.
            editMethods?.FrequencyOfRestraintUse_172c04(messages, Site, ModuleSetting, DataType);
        }
    }

    /// <summary>
    /// If mechanical restraint frequency of use record has a valid value, associated frequency of restraint use (mechanical restraint) field must have a valid value. 
    /// Mechanical Restraint Frequency of Use (09195) (restraint_mech_freq_cd), 
    /// Frequency of Restraint Use (Mechanical Restraint) (09196) (restraint_mech_freq_blk)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse_172d04(IModule module, bool externalOccurrence)
        : cEdit(module, "172d04", externalOccurrence)
    {
        /// <summary>
        /// This edit reads FK32022, the second field of the mechanical pair, at occurrence 1.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first occurrence is read, whatever occurrenceNumber is.
            var (FiscalYear, Site, ModuleSetting, DataType) = (Module.ModuleElement.RecordElement.FiscalYear, Module.ModuleElement.RecordElement[eRecordSettingKey.Site], Module.ModuleElement.RecordElement[eRecordSettingKey.Module], Module.Fields["FK32022"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            editMethods?.FrequencyOfRestraintUse_172d04(messages, Site, ModuleSetting, DataType);
        }
    }
}
