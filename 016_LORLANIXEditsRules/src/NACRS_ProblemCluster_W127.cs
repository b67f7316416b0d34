using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If the ED intervention provider field indicates the provider type is "PSA Nurse", "Physician" or "Physician or Dept Head", and Problem Cluster Code = "MED_PROBLEM_NOT_IDENTIFIED" or "MED_CANCEL_CARE_LEFT_WITHOUT" a PDF warning message should appear at the CIHI code and NACRS occurrence documentation #160,161,162 and 163 should be generated. 
    /// Problem Cluster (09180) (probclstr_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProblemCluster_W127a09(IModule module, bool externalOccurrence)
        : cEdit(module, "W127a09", externalOccurrence)
    {
        /// <summary>
        /// Problem cluster edits pass Site but no module setting, unlike the picklist edits.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // DataType1 is FK30706 and DataType2 is FK30704, with all occurrences of each. The
            // rule method depends on this positional order.
            var (FiscalYear, Site, DataType1, DataType2) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK30706"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits());

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the fiscal year, no warning is produced.
            editMethods?.ProblemCluster_W127a09(Site, messages, occurrenceNumber, DataType1, DataType2);
        }
    }

    /// <summary>
    /// If the ED intervention provider field indicates the provider type is "PSA Nurse", "Physician" or "Physician or Dept Head", and Problem Cluster Code = "MED_PROBLEM_NOT_IDENTIFIED" or "MED_CANCEL_CARE_LEFT_WITHOUT" a PDF warning message should appear at the NACRS occurrence documentation #160,161,162 and 163 should be generated. 
    /// Problem Cluster (09180) (probclstr_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProblemCluster_W127a10(IModule module, bool externalOccurrence)
        : cEdit(module, "W127a10", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This edit reads the same two fields in the same order as W127a09 and differs only in
            // the rule method it calls.
            var (FiscalYear, Site, DataType1, DataType2) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK30706"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits());

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the fiscal year, no warning is produced.
            editMethods?.ProblemCluster_W127a10(Site, messages, occurrenceNumber, DataType1, DataType2);
        }
    }

    /// <summary>
    /// Physician/Dept Head Initial Assessment (031) Date (date used for calculation of Wait Times):   If Field #19 Complaint Code= ‘R11’, ‘R11.0’, ‘R42’, ‘R42.0’, ‘R42.1’, ‘R42.2’, ‘R42.3’, ‘R42.4’, ‘R05’ or ‘R05.0’ then Physician/Dept Head Initial Assessment (031) Date = Discharge (029) Date, otherwise date used for Wait Time Calculation =  min date of all reported Physician/Dept Head Initial Assessments .
    /// Triage (029) Date (09167) (triage_dt),
    /// Date Departed ED (09183) (triage_end_dt),
    /// Difference between triage category and complaint (09165) (cmplnt_triage_dff_cd),
    /// Complaint (09159) (cmplnt_cd),
    /// Complaint (description) (09160) (cmplnt_descript_txt)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_DatePhysicianInitialAssessment_W2901(IModule module, bool externalOccurrence)
        : cEdit(module, "W2901", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Six fields are read at occurrence 1 and passed by position as DataType1 to
            // DataType6. Reordering the tuple would pass the wrong field into each parameter
            // without a compile error.
            var (FiscalYear, Site, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK30209"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // This edit calls the _A variant of the rule method. When there is no rule set for the
            // year, nothing is checked.
            editMethods?.DatePhysicianInitialAssessment_W2901_A(messages, Site, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6);
        }
    }

    /// <summary>
    /// The Fill-in Field Code is checked against the database from the table of Mandated Fill-in codes.
    /// Project - Field 04 - Elements 034 through 040 (09301)–(09307) (fill_in_cd_04), (09302) (fill_in_cd_04), (09303) (fill_in_cd_04), (09304) (fill_in_cd_04), (09305) (fill_in_cd_04), (09306) (fill_in_cd_04), (09307) (fill_in_cd_04), (09308) (fill_in_cd_04), (09309) (fill_in_cd_04), (09310) (fill_in_cd_04), (09200) (type_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProjectField04_W149a15(IModule module, bool externalOccurrence)
        : cEdit(module, "W149a15", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nine fill-in fields FK31206 to FK31214 are followed by FK31203 as DataType10, and
            // all occurrences of each are passed.
            var (FiscalYear, Site, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6, DataType7, DataType8, DataType9, DataType10) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK31206"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits(),
                Module.Fields["FK31209"].FieldEdits(),
                Module.Fields["FK31210"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits(),
                Module.Fields["FK31213"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits(),
                Module.Fields["FK31203"].FieldEdits());

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // All ten fields are passed positionally, so FK31203 must stay last.
            editMethods?.ProjectField04_W149a15(Site, messages, occurrenceNumber, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6, DataType7, DataType8, DataType9, DataType10);
        }
    }

    /// <summary>
    /// The Fill-in Field Code is checked against the database from the table of Mandated Fill-in codes.
    /// Project - Field 13 - Elements 047 through 053 (09315)–(09321) (fill_in_cd_13), (09316) (fill_in_cd_13), (09317) (fill_in_cd_13), (09318) (fill_in_cd_13), (09319) (fill_in_cd_13), (09320) (fill_in_cd_13), (09321) (fill_in_cd_13), (09322) (fill_in_cd_13), (09323) (fill_in_cd_13), (09200) (type_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProjectField13_W158a08(IModule module, bool externalOccurrence)
        : cEdit(module, "W158a08", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The keys are FK31216 to FK31220 and then FK31223 to FK31225, so FK31221 and FK31222
            // are not read; FK31203 is again passed last.
            var (FiscalYear, Site, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6, DataType7, DataType8, DataType9) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK31216"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits(),
                Module.Fields["FK31218"].FieldEdits(),
                Module.Fields["FK31219"].FieldEdits(),
                Module.Fields["FK31220"].FieldEdits(),
                Module.Fields["FK31223"].FieldEdits(),
                Module.Fields["FK31224"].FieldEdits(),
                Module.Fields["FK31225"].FieldEdits(),
                Module.Fields["FK31203"].FieldEdits());

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, no warning is produced.
            editMethods?.ProjectField13_W158a08(Site, messages, occurrenceNumber, DataType1, DataType2, DataType3, DataType4, DataType5, DataType6, DataType7, DataType8, DataType9);
        }
    }

    /// <summary>
    /// SLP is mandatory when Project Code field = "BLTR".  
    /// Blood Transfusion (= 1): If 1) the Project Code field (Field 03) = 'BLTR' and 2) the Project Fill-In Field Code (06197) (fill_in_cd_04) is not blank, then blood transfusion indicator (09290) (blood_tranfus_ind) should be present and equal to '1' or '2'.
    /// Service Level Provider Type (071) (09400) (srvc_lvl_provider_cd), 
    /// Service Level Date (072) (09412) (srvc_lvl_dt), 
    /// Service Level Code (102) (09422) (srvc_lvl_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_BloodTransfusionIndicator_W5701(IModule module, bool externalOccurrence)
        : cEdit(module, "W5701", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only occurrence 1 of FK30902 is read.
            var (FiscalYear, Site, DataType) =
                (Module.ModuleElement.RecordElement.FiscalYear,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Site],
                Module.Fields["FK30902"].FieldEdit(1));

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, nothing is checked.
            editMethods?.BloodTransfusionIndicator_W5701(messages, Site, DataType);
        }
    }
}
