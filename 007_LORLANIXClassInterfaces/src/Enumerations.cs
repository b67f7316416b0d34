/*
 * Defines the enumerations shared across the class interfaces: access and permission levels,
 * client profiles, command and data-source kinds, field data types, statuses, triggers and value
 * keys, file-create types and settings, group, message and operation kinds, and module ids, types,
 * owners and actions. None of them holds logic, so their meaning rests on their numbers. Those
 * numbers are often chosen by range rather than counted in sequence, which gives module families,
 * field kinds and file-create families each their own band of values. Several enums also attach a
 * short text code to members through StringValue, and that code need not match the member name.
 */
using System.ComponentModel;
using System;

namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Full is 0, so a default-initialized value of this type, such as a new field or array slot,
    /// reads as Full rather than None, which is 1. A value that must start with no access has to be
    /// assigned None.
    /// </summary>
    public enum eAccessLevel
    {
        Full = 0,
        None = 1,
        Visible = 2,
        Grouper = 3,
        Alternate = 4,
        AltVisible = 5
    }

    /// <summary>
    /// Members start at 1, so the type's default, 0, is none of them and prints as "0". A
    /// permission that was never assigned therefore matches neither NONE nor any granted level.
    /// </summary>
    public enum eCDKeyPermission
    {
        NONE = 1,
        READ = 2,
        FULL = 3,
        ADD = 4
    }

    /// <summary>
    /// LORLANIX is 1 and the others start at 1001, so client codes and the base code never overlap.
    /// </summary>
    public enum eClientProfile
    {
        /// <summary>
        /// UnKnown holds 0, the default of the type, so a profile that was never set reads as
        /// UnKnown and cannot be taken for LORLANIX at 1.
        /// </summary>
        UnKnown = 0,
        LORLANIX = 1,
        /// <summary>
        /// Client codes run from 1001 to 1021 with no gaps, one per member in declaration order.
        /// </summary>
        BelreBex = 1001,
        Dalronix = 1002,
        BeldeRix = 1003,
        Eldevio = 1004,
        DalmeLin = 1005,
        JalmeVex = 1006,
        Bravivik = 1007,
        AlneDex = 1008,
        ElnoMex = 1009,
        PelriTia = 1010,
        Lanralix = 1011,
        ObraRia = 1012,
        MivaVel = 1013,
        ELRINO = 1014,
        Melraria = 1015,
        BRATELOR = 1016,
        Talverix = 1017,
        QuameRix = 1018,
        VELVIVIO = 1019,
        Fennetro = 1020,
        PrivoLix = 1021
    }

    /// <summary>
    /// Numbered 0 to 3. TextAdHocQuery, at 0, is the default, so a command type that is never set
    /// reads as TextAdHocQuery.
    /// </summary>
    public enum eCommandType
    {
        TextAdHocQuery = 0,
        TextStatement = 1,
        ParameterizedQuery = 2,
        StoredProcedure = 3
    }

    /// <summary>
    /// Pass is 0, so a default-initialized status already reads as Pass; a Password, Fail or Cancel
    /// outcome only shows if it is assigned.
    /// </summary>
    public enum eCoreInitializeStatus
    {
        Pass = 0,
        Password = 1,
        Fail = 2,
        Cancel = 3
    }

    /// <summary>
    /// Each member carries a lowercase StringValue tag beside its number, and Unknown, at 0, is the
    /// default.
    /// </summary>
    public enum eDataSource
    {
        [StringValue("unknown")]
        Unknown = 0,
        [StringValue("mssql")]
        MSSQL = 1
    }

    /// <summary>
    /// Always, at 0, is the default of this type.
    /// </summary>
    public enum eDisableClearValue
    {
        Always = 0,
        FullVerify = 1,
        SaveVerify = 2
    }

    /// <summary>
    /// Values run from 620 to 625 with no gap and none of them is 0, so a default-initialized value
    /// matches no member and prints as "0".
    /// </summary>
    public enum eEMTOccurrenceType
    {
        First = 620,
        Others = 621,
        All = 622,
        Last = 623,
        // A condition operand that compares a constant value (cFieldCondition), not an occurrence.
        Value = 624,
        // Another product's names that 031's files use.
        None = 625
    }

    /// <summary>
    /// Both is 2, not the bitwise union of System (0) and Custom (1), which would give 1. The
    /// members are single choices and do not combine as flags.
    /// </summary>
    public enum eEditLibrary
    {
        System = 0,
        Custom = 1,
        Both = 2
    }

    /// <summary>
    /// None is 2 rather than 0, so the type's default is From, not None.
    /// </summary>
    public enum eExtraTableType
    {
        From = 0,
        Join = 1,
        None = 2
    }

    /// <summary>
    /// Only RecordID and Occurrence have explicit values, and each later member is one more than
    /// the one before it. For example Move is 2, InDate is 10 and UseOrNot is 20. Inserting a
    /// member in mid-list renumbers every member after it.
    /// </summary>
    public enum eGALNEVIK_NursingAreaElement
    {
        RecordID = 0,
        Occurrence = 1,
        Move,
        MoveOrigianl,
        SCUNumber,
        SCUNumberDisplay,
        SCUNumberCIHI,
        SCUNumberDescription,
        NursingArea,
        NursingAreasDescription,
        InDate,
        InTime,
        OutDate,
        OutTime,
        TransferDuration,
        Room,
        Bed,
        Inpatient,
        SCULink,
        ServiceCode,
        UseOrNot
    }

    /// <summary>
    /// Uses the same implicit numbering as the nursing-area elements up to MoveOrigianl at 3, then
    /// diverges. PatientService is 4, InDate is 11 here rather than 10, and the list ends with
    /// bedCountUpdated at 28.
    /// </summary>
    public enum eGALNEVIK_PatientServiceElement
    {
        RecordID = 0,
        Occurrence = 1,
        Move,
        MoveOrigianl,
        PatientService,
        PatientServiceDisplay,
        PatientServiceCIHI,
        PatientServiceDescription,
        AdmittingService,
        AdmittingServiceDisplay,
        AdmittingServicesDescription,
        InDate,
        InTime,
        OutDate,
        OutTime,
        TransferDuration,
        TransferDurationDays,
        PatientServiceLink,
        Administrative_Event,
        Hospital_Service,
        Number_Of_Care_Days,
        Out_Patient_Location_Code,
        Planned,
        SCU,
        Service_User_Type,
        Service_User_Type_Text,
        Surgical_Intervention,
        Surgical_Intervention_Text,
        bedCountUpdated
    }

    /// <summary>
    /// Unlike the nursing-area and patient-service elements, this one has no Occurrence member:
    /// ORURN follows RecordID at 1 and the count runs up to SurgicalProcedureRef at 44.
    /// </summary>
    public enum eGALNEVIK_SurgicalEpisodeElement
    {
        RecordID = 0,
        ORURN,
        Episode,
        StartDate,
        StartTime,
        EndDate,
        EndTime,
        Duration,
        Location,
        LocationDescription,
        LocationCIHI,
        Anesthetist,
        AnesthetistDescription,
        AnesthetistCIHI,
        AnestheticTechnique,
        AnestheticTechniqueDescription,
        AnestheticTechniqueCIHI,
        BCDiagnosisCode,
        BCDiagnosisCodeDescription,
        PCATSDiagnosisCode,
        PCATSDiagnosisCodeDescription,
        Type,
        TypeDescription,
        PreopASA,
        PreopASADescription,
        Priority,
        PriorityDescription,
        SurgeryOutcome,
        SurgeryOutcomeDescription,
        OROHSNumber,
        ScheduledDate,
        ScheduledTime,
        CancelDate,
        CancelTime,
        CancelReason,
        CancelReasonDescription,
        AFTPostOPService,
        DC_Max_Level,
        EpisodeProcedure,
        HFID,
        SessionStartTime,
        Submission_Identificator,
        Surgeon_User_ID,
        SurgicalEpisodeRef,
        SurgicalProcedureRef
    }

    /// <summary>
    /// Occurrence is 2 here, after ORURN, while it is 1 in the nursing-area and patient-service
    /// enums. Move is 4 here against 2 there. Same-named members of these element enums therefore
    /// hold different numbers and cannot be cast from one enum to another. The count ends with
    /// Surgical_Closure_Technique at 53.
    /// </summary>
    public enum eGALNEVIK_SurgicalProcedureElement
    {
        RecordID = 0,
        ORURN,
        Occurrence,
        OccurrenceOriginal,
        Move,
        MoveOriginal,
        CCI,
        CCIDisplay,
        CCIDescription,
        FlaggedIntervention,
        FlaggedInterventionDescription,
        FlaggedInterventionCIHI,
        HAProcedure,
        HAProcedureDescription,
        HAProcedureDescription_ORG,
        SPR,
        SPRDescription,
        HACCI,
        HACCIDescription,
        HACCI_ATT_Status,
        HACCI_ATT_Location,
        HACCI_ATT_Extend,
        SNOMEDConceptID,
        SNOMEDDescriptionID,
        AssociationID,
        ProcedureSurgeon,
        ProcedureSurgeonDescription,
        ProcedureSurgeonCIHI,
        Severity,
        SeverityDescription,
        Side,
        SideDescription,
        PS,
        PSDescription,
        Wound,
        WoundDescription,
        Anaesthetist_User_ID,
        DOSType,
        DayCategory1,
        DayCategory2,
        DayCategory3,
        Dominant_Dehiscence,
        HFID,
        IsPrincipal,
        Minimum_Severity_Level,
        Most_Severe_Complication_Level,
        Procedure_Date,
        Procedure_Duration,
        Procedure_Text,
        Productor_User,
        Repaired_Hernia,
        Submission_Identificator,
        SurgicalProcedureRef,
        Surgical_Closure_Technique
    }

    /// <summary>
    /// Values sit in bands rather than in declaration order: 0–3 for None through OccCount, 10–15
    /// for Number through ZeroFill, 20–28 for Text through NoCaseChange, 30–33 for dates, 40–41 for
    /// times, 50–73 for the list, code, profile and link kinds, 201–206 for height and weight, and
    /// 207–211 for the later block.
    /// </summary>
    public enum eFieldDataType
    {
        None = 0,
        Key = 1,
        Occurrence = 2,
        OccCount = 3,
        Number = 10,
        VarChar = 11,
        Decimal = 12,
        ZeroFillV = 13,
        NotNull = 14,
        ZeroFill = 15,
        Text = 20,
        Note = 21,
        Upper = 22,
        ChartText = 23,
        ChartDescription = 24,
        DecimalTextLeft = 25,
        DecimalTextRight = 26,
        PhoneNumber = 27,
        NoCaseChange = 28,
        /// <summary>
        /// Height and weight kinds take 201–206, with 205 unassigned. The VALREFEN variants follow
        /// plain Height and Weight at 203 and 204, and WeightCCRS skips to 206.
        /// </summary>
        Height = 201,
        Weight = 202,
        HeightVALREFEN = 203,
        WeightVALREFEN = 204,
        WeightCCRS = 206,
        /// <summary>
        /// Numbering drops back to 30 after the 200s, so Date (30) is declared after Height (201).
        /// Numeric order here does not follow the order of the source.
        /// </summary>
        Date = 30,
        DateUnknown = 31,
        DateUnknownMB = 32,
        DateTime = 33,
        Time = 40,
        TimeUnknown = 41,
        /// <summary>
        /// StandardList through DateCompKey fill 50–73 with no gap, so any new kind in this band
        /// needs a number above 73 or outside the band.
        /// </summary>
        StandardList = 50,
        StandardFree = 51,
        Table = 52,
        PostalCode = 53,
        Diagnosis = 54,
        Intervention = 55,
        ChartLink = 56,
        VolumeLink = 57,
        VisitLink = 58,
        StandardNoCheck = 59,
        UserProfile = 60,
        RegionProfile = 61,
        HospitalProfile = 62,
        InstitutionProfile = 63,
        ZENVAFEN_Staging = 64,
        ZENVAFEN_Topography = 65,
        ZENVAFEN_Morphology = 66,
        ZENVAFEN_Laterality = 67,
        ZENVAFEN_StageChapter = 68,
        ZENVAFEN_Register_Info = 69,
        SNOMED_CI_ID = 70,
        SNOMED_CI_ID_Discharge = 71,
        PHN = 72,
        DateCompKey = 73,
        // Another product's names that 031's files use.
        FieldGroup = 207,
        File = 208,
        ModuleJoinKey = 209,
        Time4Hr = 210,
        Title = 211
    }

    /// <summary>
    /// Starts at 1, so the default, 0, is neither Enable nor Disable, and a value that was never
    /// set matches neither member.
    /// </summary>
    public enum eFieldEnabled
    {
        Enable = 1,
        Disable = 2
    }

    /// <summary>
    /// Its nine members, 0 to 8, carry the same names as the first nine event delegates declared in
    /// RecordEvents.cs, from UpdateHeader through UpdateEdits, one key per delegate.
    /// </summary>
    public enum eFieldEventKey
    {
        UpdateHeader = 0,
        UpdateValue = 1,
        UpdateValuePreEdit = 2,
        UpdateInput = 3,
        UpdateInterface = 4,
        UpdateStatus = 5,
        UpdateEnabled = 6,
        UpdateSelected = 7,
        UpdateEdits = 8
    }

    /// <summary>
    /// After the two Require members at 1 and 2, the statuses come in threes by source, CIHI then
    /// Province then Hospital: Error at 3–5, Warn at 6–8 and Submit at 9–11.
    /// ReportDependentRequired stands alone at 12.
    /// </summary>
    public enum eFieldStatus
    {
        None = 0,
        SystemRequire = 1,
        HospitalRequire = 2,
        CIHIError = 3,
        ProvinceError = 4,
        HospitalError = 5,
        CIHIWarn = 6,
        ProvinceWarn = 7,
        HospitalWarn = 8,
        CIHISubmit = 9,
        ProvinceSubmit = 10,
        HospitalSubmit = 11,
        ReportDependentRequired = 12
    }

    /// <summary>
    /// The colors are bits: Green is 1, Blue 2, Red 4 and Yellow 8. Each combined member is the sum
    /// of its parts, for example GreenRed = 1 + 4 = 5 and GreenBlueRedYellow = 15. Every value from
    /// 0 to 15 has a name, so ORing any members lands on a named member. The bitwise operators work
    /// on the type without a [Flags] attribute.
    /// </summary>
    public enum eFieldTrigger
    {
        None = 0,
        Green = 1,
        Blue = 2,
        GreenBlue = 3,
        Red = 4,
        GreenRed = 5,
        BlueRed = 6,
        GreenBlueRed = 7,
        Yellow = 8,
        GreenYellow = 9,
        BlueYellow = 10,
        GreenBlueYellow = 11,
        RedYellow = 12,
        GreenRedYellow = 13,
        BlueRedYellow = 14,
        GreenBlueRedYellow = 15
    }

    /// <summary>
    /// Each member carries a StringValue tag. Several tags are not the member name: Original is
    /// "Orig", OriginalDisplay is "OrigD", Default is "Def" and Filter is "Fltr". A tag cannot be
    /// built from the member name.
    /// </summary>
    public enum eFieldValueKey
    {
        [StringValue("Orig")]
        Original = 0,
        [StringValue("OrigD")]
        OriginalDisplay = 1,
        [StringValue("Buffer")]
        Buffer = 2,
        [StringValue("System")]
        System = 3,
        [StringValue("NoRule")]
        NoRule = 4,
        [StringValue("InterfaceIn")]
        InterfaceIn = 5,
        [StringValue("InterfaceOut")]
        InterfaceOut = 6,
        [StringValue("Input")]
        Input = 7,
        [StringValue("InputSearch")]
        InputSearch = 8,
        [StringValue("InputSystem")]
        InputSystem = 9,
        [StringValue("Entry")]
        Entry = 10,
        /// <summary>
        /// Display, Description, Validate and ValidDesc are tagged "UCode", "UDesc", "VCode" and
        /// "VDesc". Their tags pair a U or V prefix with Code or Desc instead of echoing the member
        /// names.
        /// </summary>
        [StringValue("UCode")]
        Display = 11,
        [StringValue("UDesc")]
        Description = 12,
        [StringValue("VCode")]
        Validate = 13,
        [StringValue("VDesc")]
        ValidDesc = 14,
        [StringValue("Extra")]
        Extra = 15,
        [StringValue("Def")]
        Default = 16,
        [StringValue("Fltr")]
        Filter = 17,
        [StringValue("List")]
        List = 18,
        [StringValue("Tag")]
        Tag = 19
    }

    /// <summary>
    /// Starts at 1, so an unset value (0) is neither VISIBLE nor INVISIBLE and matches no member.
    /// </summary>
    public enum eFieldVisible
    {
        VISIBLE = 1,
        INVISIBLE = 2,
        // Another product's names that 031's files use.
        BY_CLIENT = 3,
        FindPatSummaryOnly = 4
    }

    /// <summary>
    /// Values spread over 131–202 out of declaration order, and several numbers in that span are
    /// unassigned, such as 143, 144 and 194. C# accepts a repeated enum value without error and
    /// would make the two members equal, so a new member needs its number checked against the whole
    /// list.
    /// </summary>
    public enum eFileCreateType
    {
        None = 0,
        DAD_CIHI_Institution = 131,
        DAD_CIHI_Submit = 132,
        DAD_CIHI_Correct = 133,
        DAD_CIHI_Delete = 141,
        DAD_CIHI_Separation = 148,
        SDS_CIHI_Institution = 161,
        SDS_CIHI_Submit = 162,
        SDS_CIHI_Correct = 163,
        SDS_CIHI_Delete = 164,
        SDS_CIHI_Separation = 165,
        NACRS_CIHI_Facility = 134,
        /// <summary>
        /// For NACRS levels 1 to 3 and 0, Submit and CorrectDelete take consecutive numbers:
        /// 135/136, 137/138, 139/140 and 155/156. PeriodClosure sits apart, at 149–151 for levels 1
        /// to 3 and at 157 for level 0.
        /// </summary>
        NACRS0_CIHI_Submit = 155,
        NACRS1_CIHI_Submit = 135,
        NACRS2_CIHI_Submit = 137,
        NACRS3_CIHI_Submit = 139,
        NACRS0_CIHI_CorrectDelete = 156,
        NACRS1_CIHI_CorrectDelete = 136,
        NACRS2_CIHI_CorrectDelete = 138,
        NACRS3_CIHI_CorrectDelete = 140,
        NACRS0_CIHI_PeriodClosure = 157,
        NACRS1_CIHI_PeriodClosure = 149,
        NACRS2_CIHI_PeriodClosure = 150,
        NACRS3_CIHI_PeriodClosure = 151,
        NACRS_CJRR3_CIHI_Submit = 159,
        NACRS_CJRR3_CIHI_Correct = 160,
        NACRS_CJRR3_CIHI_Delete = 166,
        CJRRK_CIHI_InsertUpdate = 142,
        CJRRH_CIHI_InsertUpdate = 145,
        /// <summary>
        /// MADE_DAD uses 171–175 and MADE_SDS uses 181–185, each in the order Institution, Submit,
        /// Correct, Delete, Separation. SDS_CIHI at 161–165 uses the same order, while DAD_CIHI
        /// spreads these over 131–133, 141 and 148.
        /// </summary>
        MADE_DAD_Institution = 171,
        MADE_DAD_Submit = 172,
        MADE_DAD_Correct = 173,
        MADE_DAD_Delete = 174,
        MADE_DAD_Separation = 175,
        MADE_SDS_Institution = 181,
        MADE_SDS_Submit = 182,
        MADE_SDS_Correct = 183,
        MADE_SDS_Delete = 184,
        MADE_SDS_Separation = 185,
        /// <summary>
        /// IRRS values run from 186 to 190. Verify then jumps to 195, past the VALREFEN and OCAN
        /// values 191–193, leaving 194 unassigned.
        /// </summary>
        IRRS_Submit = 186,
        IRRS_Correct = 187,
        IRRS_Update = 188,
        IRRS_Delete = 189,
        IRRS_Referral = 190,
        VALREFEN_CIHI_Facility = 191,
        VALREFEN_CIHI_File = 192,
        OCAN_File = 193,
        IRRS_Verify = 195,
        MHRS_CIHI_Facility = 196,
        MHRS_CIHI_File = 197,
        MHRS_IAR_File = 198,
        CCRS_CIHI_Facility = 199,
        CCRS_CIHI_File = 200,
        CJA0_CIHI_Inpatient = 201,
        CJA0_CIHI_Outpatient = 202
    }

    // FLD_LookUpLayout record ids of the profile screens' look-up layouts. The user profile's follows its siblings, which pass
    // the plain numbers 11 (region), 12 (hospital) and 13 (institution).
    public enum eLookUpType { UserProfile = 14 }

    // Another product's file-create choices whose value 031's file forms write into their file settings (nothing reads them back).
    public enum ePayorClassL1 { CIHI }
    /// <summary>
    /// Like ePayorClassL1, each of these single-member enums puts its only member at 0, which is
    /// also the default, so a value that was never set cannot be told apart from the named choice.
    /// </summary>
    public enum eFileTarget { MCFormatSingleFile }
    public enum eExtractType { Request }
    public enum eMRDSRecordStatusChoiceType { DataConversionsPosted }

    /// <summary>
    /// Numbered 0 to 66 with no gaps, in declaration order, with FileCreateType at 0 as the
    /// default.
    /// </summary>
    public enum eFileSetting
    {
        FileCreateType = 0,
        BatchTempTableName = 1,
        BatchVerifyOnly = 2,
        AllowErrorFile = 3,
        CompleteReVerify = 4,
        ModuleID = 5,
        CareType = 6,
        InstitutionSystem = 7,
        InstitutionDisplay = 8,
        ClinciYear = 9,
        BatchYear = 10,
        BatchPeriod = 11,
        DateFrom = 12,
        DateTo = 13,
        PeriodDateFrom = 14,
        PeriodDateTo = 15,
        SubmitType = 16,
        PeriodClosure = 17,
        SequenceKey = 18,
        SequenceNumber = 19,
        EditLibrary = 20,
        ResetSubmissionDate = 21,
        BatchClosed = 22,
        FileName = 23,
        // Another product's file-create settings that 031's file forms write (001 reads none of them).
        eBatchCIHI = 24,
        DupCheckYearOnly = 25,
        File2SingleHospital = 26,
        OutputTypeCreated = 27,
        FileTarget = 28,
        OldCIHIRules = 29,
        CovidOutput = 30,
        ComplicationDiagDesc = 31,
        CorrectDelete = 32,
        DemoMasking = 33,
        PayorClassL1 = 34,
        BatchType = 35,
        IncludeLocked = 36,
        Transmit = 37,
        CorrectionMode = 38,
        Demo = 39,
        EligibleRecordStatus = 40,
        RecSubGroupCode = 41,
        InstitutionComplex = 42,
        InstitutionType = 43,
        CovidCribusl = 44,
        ProcessOffs = 45,
        MaintenanceRecordID = 46,
        DateFromDisplay = 47,
        DateToDisplay = 48,
        EncryptionStrength = 49,
        EncryptionType = 50,
        VerifyOnly = 51,
        Authenticate = 52,
        BatchExportRecordId = 53,
        EditRecordTypeId = 54,
        NACRSEditTableId = 55,
        StartBundleNo = 56,
        BatchVerifyRequest = 57,
        ExtractType = 58,
        PatientSearch = 59,
        UniqueIdentifier = 60,
        CreateFile = 61,
        ForSubmission = 62,
        TransferControlPerformanceData = 63,
        IncludeDraftCaseRecords = 64,
        UsingPreferredFolder = 65,
        BatchDate = 66
    }

    /// <summary>
    /// Number 2 is unassigned: HEADER is 1 and MULTI_HEADER is 3. The later block continues with no
    /// gaps from Base at 6 to Top at 22.
    /// </summary>
    public enum eGroupType
    {
        NONE = 0,
        HEADER = 1,
        MULTI_HEADER = 3,
        LAUNCH = 4,
        GROUPER = 5,
        // Another product's names that 031's files use.
        Base = 6,
        Checklist = 7,
        CollapsiblePanel = 8,
        Data = 9,
        Exit = 10,
        Field = 11,
        First = 12,
        FormGroup = 13,
        Group = 14,
        Multiple = 15,
        Normal = 16,
        RecordCount = 17,
        RecordHeader = 18,
        Regular = 19,
        SingleOccurrence = 20,
        Subheader = 21,
        Top = 22
    }

    /// <summary>
    /// Skip is 0, so a default-initialized status reads as Skip, not Pass. The three search
    /// outcomes take 3–5, and InChange sits at 6 ahead of the later block at 7–9.
    /// </summary>
    public enum eInputProcessStatus
    {
        Skip = 0,
        Pass = 1,
        Fail = 2,
        InvalidSearch = 3,
        NoMatchSearch = 4,
        ManyMatchSearch = 5,
        InChange = 6,
        // Another product's names that 031's files use.
        Blank = 7,
        FieldNotes = 8,
        Local = 9
    }

    /// <summary>
    /// NO is 0 and is the default, so an unset flag reads as NO.
    /// </summary>
    public enum eIsAdmin
    {
        NO = 0,
        YES = 1
    }

    /// <summary>
    /// Number 7 is unassigned: Reports is 6, EditEngine is 8 and ID follows at 9.
    /// </summary>
    public enum eLogInType
    {
        None = 0,
        WinRecs = 1,
        Web = 2,
        HL7 = 3,
        Batch = 4,
        Clone = 5,
        Reports = 6,
        EditEngine = 8,
        // Another product's names that 031's files use.
        ID = 9
    }

    /// <summary>
    /// Never is 0 and is therefore the default refresh type.
    /// </summary>
    public enum eLookUpRefreshType
    {
        Never = 0,
        Always = 1,
        Link = 2
    }

    /// <summary>
    /// A plain sequence from 0 to 7, with None, the default, at 0.
    /// </summary>
    public enum eMainDataType
    {
        None = 0,
        Number = 1,
        String = 2,
        Date = 3,
        Time = 4,
        LookUp = 5,
        // Another product's names that 031's files use.
        ControlGroup = 6,
        booleanType = 7
    }

    /// <summary>
    /// None (-1) and Ignore (-2) are negative and never collide with the kinds counted from 0, but
    /// the type's default is 0, which is Information, not None. The EMT_ members at 7–10 repeat
    /// Information, Critical, Error and Warning. SubmitUpdateCorrect stands alone at 100, and the
    /// later block uses 200–208.
    /// </summary>
    public enum eMessageType
    {
        None = -1,
        Ignore = -2,
        Information = 0,
        Question = 1,
        QuestionCancel = 2,
        Exception = 3,
        Critical = 4,
        Error = 5,
        Warning = 6,
        EMT_Information = 7,
        EMT_Critical = 8,
        EMT_Error = 9,
        EMT_Warning = 10,
        SubmitUpdateCorrect = 100,
        // Another product's message types: its field-status messages (cStateEditCheck, cCheckIsDateAfterSystemDate) and its
        // edit catalog's edit types (cEngineEditCatalog).
        FieldMessage = 200,
        Coded = 201,
        Gatherable = 202,
        OptionallyGatherable = 203,
        HardValidation = 204,
        ErrorFatal = 205,
        ErrorInvalid = 206,
        WarningBypass = 207,
        WarningOnly = 208
    }

    /// <summary>
    /// Idle is 0 and is the default. Create through Save run from 1 to 5, and the block after them
    /// continues from 6 to 10 with no gap.
    /// </summary>
    public enum eModuleAction
    {
        Idle = 0,
        Create = 1,
        Load = 2,
        Active = 3,
        Verify = 4,
        Save = 5,
        // Occurrence actions and the search mode that ZENVAFEN's functions compare with (not record-level actions).
        Add = 6,
        Amend = 7,
        Delete = 8,
        Remove = 9,
        ModuleSearch = 10
    }

    /// <summary>
    /// StringValue tags appear only on the members from None through HistoryNACRS9; none of the
    /// members declared after them carries a tag. Most history ids are the current id plus 1000000,
    /// and their tag is the current tag plus " H". For example CurrentDAD, 10000 and tagged "DAD",
    /// becomes HistoryDAD, 1010000 and tagged "DAD H".
    /// </summary>
    public enum eModuleID
    {
        [StringValue("NONE")]
        None = 0,
        [StringValue("CPI")]
        CentralPatientIndex = 1,
        /// <summary>
        /// Volumes through ReleaseInformation step by 10000 from 2040000 to 2080000, and
        /// eModuleType uses the same five numbers for VOL, VHIST, LOC, DEF and ROI.
        /// </summary>
        [StringValue("VOL")]
        Volumes = 2040000,
        [StringValue("VH")]
        VisitHistory = 2050000,
        [StringValue("LOC")]
        ChartLocator = 2060000,
        [StringValue("DEF")]
        ChartDeficiency = 2070000,
        [StringValue("ROI")]
        ReleaseInformation = 2080000,
        /// <summary>
        /// Each family has a base number that eModuleType repeats: DAD 10000, SDS 20000, NACRS
        /// 30000, CJRRH 40000, CJRRK 50000, VALREFEN 100000, CCRS 200000, MHRS 300000, ZENVAFEN
        /// 400000, OCAN 600000 and IRRS 700000. Most current ids add a small offset to their base,
        /// for example CurrentNACRS2 = 30000 + 2. The ZENVAFEN ids instead step by 10000.
        /// </summary>
        [StringValue("DAD")]
        CurrentDAD = 10000,
        [StringValue("CCR")]
        CurrentCCR = 10001,
        [StringValue("SDS")]
        CurrentSDS = 20000,
        [StringValue("NACRS3")]
        CurrentNACRS3 = 30000,
        [StringValue("NACRS1")]
        CurrentNACRS1 = 30001,
        [StringValue("NACRS2")]
        CurrentNACRS2 = 30002,
        [StringValue("NACRS0")]
        CurrentNACRS0 = 30003,
        [StringValue("CJRRH")]
        CurrentCJRRH = 40000,
        [StringValue("CJRRK")]
        CurrentCJRRK = 50000,
        /// <summary>
        /// The VALREFEN history ids do not follow the plus-1000000 pattern. NRSD is 100001 here, but its
        /// history id is 1110000.
        /// </summary>
        [StringValue("NRSA")]
        CurrentVALREFEN_Admit = 100000,
        [StringValue("NRSD")]
        CurrentVALREFEN_Disch = 100001,
        [StringValue("NRSF")]
        CurrentVALREFEN_Follow = 100002,
        [StringValue("NRSI")]
        CurrentVALREFEN_Interim = 100003,
        [StringValue("NRSP")]
        CurrentVALREFEN_Post = 100004,
        [StringValue("CCRS0A")]
        CurrentCCRS_0A = 200000,
        [StringValue("CCRS09")]
        CurrentCCRS_09 = 200001,
        [StringValue("CCRS17")]
        CurrentCCRS_17 = 200002,
        [StringValue("CCRS05")]
        CurrentCCRS_05 = 200003,
        [StringValue("CCRS01")]
        CurrentCCRS_01 = 200005,
        [StringValue("CCRS02")]
        CurrentCCRS_02 = 200006,
        [StringValue("CCRS03")]
        CurrentCCRS_03 = 200007,
        [StringValue("CCRS06")]
        CurrentCCRS_06 = 200009,
        [StringValue("CCRS07")]
        CurrentCCRS_07 = 200010,
        [StringValue("CCRS08")]
        CurrentCCRS_08 = 200011,
        [StringValue("MHRSA")]
        CurrentMHRSA = 300000,
        [StringValue("MHRSS")]
        CurrentMHRSS = 300001,
        [StringValue("MHRSC")]
        CurrentMHRSC = 300002,
        [StringValue("MHRSQ")]
        CurrentMHRSQ = 300003,
        [StringValue("MHRSD")]
        CurrentMHRSD = 300004,
        [StringValue("CCMR")]
        CurrentZENVAFEN_Register = 400000,
        [StringValue("CCMN")]
        CurrentZENVAFEN_NDFP = 410000,
        [StringValue("CCMA")]
        CurrentZENVAFEN_Activity = 420000,
        [StringValue("OCANC")]
        CurrentOCAN_Core = 600000,
        [StringValue("OCANS")]
        CurrentOCAN_Self = 600001,
        [StringValue("OCANF")]
        CurrentOCAN_Full = 600002,
        [StringValue("IRRS01")]
        CurrentIRRS_01 = 700000,
        [StringValue("IRRS02")]
        CurrentIRRS_02 = 700001,
        [StringValue("IRRS03")]
        CurrentIRRS_03 = 700002,
        [StringValue("IRRS04")]
        CurrentIRRS_04 = 700003,
        [StringValue("IRRS05")]
        CurrentIRRS_05 = 700004,
        [StringValue("IRRS06")]
        CurrentIRRS_06 = 700005,
        [StringValue("IRRS0R")]
        CurrentIRRS_0R = 700015,
        [StringValue("DAD H")]
        HistoryDAD = 1010000,
        [StringValue("SDS H")]
        HistorySDS = 1020000,
        [StringValue("NACRS3 H")]
        HistoryNACRS3 = 1030000,
        [StringValue("NACRS1 H")]
        HistoryNACRS1 = 1030001,
        [StringValue("NACRS2 H")]
        HistoryNACRS2 = 1030002,
        [StringValue("CJRRH H")]
        HistoryCJRRH = 1040000,
        [StringValue("CJRRK H")]
        HistoryCJRRK = 1050000,
        [StringValue("NRSA H")]
        HistoryVALREFEN_Admit = 1100000,
        [StringValue("NRSD H")]
        HistoryVALREFEN_Disch = 1110000,
        [StringValue("NRSI H")]
        HistoryVALREFEN_Interim = 1110001,
        [StringValue("NRSF H")]
        HistoryVALREFEN_Follow = 1120000,
        [StringValue("NRSP H")]
        HistoryVALREFEN_Post = 1120001,
        /// <summary>
        /// The MDS, MHRS and ZENVAFEN history ids step by 10000 per form (1200000–1240000,
        /// 1300000–1340000 and 1400000–1420000), where the NACRS history ids step by 1.
        /// </summary>
        [StringValue("MDSA H")]
        HistoryMDS_Admit = 1200000,
        [StringValue("MDSU H")]
        HistoryMDS_Update = 1210000,
        [StringValue("MDSQ H")]
        HistoryMDS_Quart = 1220000,
        [StringValue("MDSF H")]
        HistoryMDS_Full = 1230000,
        [StringValue("MDSD H")]
        HistoryMDS_Disch = 1240000,
        [StringValue("MHRSF H")]
        HistoryMHRS_Full = 1300000,
        [StringValue("MHRSS H")]
        HistoryMHRS_Short = 1310000,
        [StringValue("MHRSQ H")]
        HistoryMHRS_Quart = 1320000,
        [StringValue("MHRSC H")]
        HistoryMHRS_Change = 1330000,
        [StringValue("MHRSD H")]
        HistoryMHRS_Disch = 1340000,
        [StringValue("CCMR H")]
        HistoryZENVAFEN_Register = 1400000,
        [StringValue("CCMN H")]
        HistoryZENVAFEN_NDFP = 1410000,
        [StringValue("CCMA H")]
        HistoryZENVAFEN_Activity = 1420000,
        /// <summary>
        /// The H9 ids add 2000000 to the family base instead of 1000000, so DAD 10000 becomes
        /// 2010000 and NACRS 30000 becomes 2030000. The NACRS one is tagged "NACRS H9", with no
        /// level digit.
        /// </summary>
        [StringValue("DAD H9")]
        HistoryDAD9 = 2010000,
        [StringValue("SDS H9")]
        HistorySDS9 = 2020000,
        [StringValue("NACRS H9")]
        HistoryNACRS9 = 2030000,
        // Site and product modules that the client interfaces name (no record of this database carries them)
        AbstractingBase = 900001,
        AbstractingSharpened = 900002,
        AdminLoginAbstractor = 900003,
        AdminLoginBase = 900004,
        AdminLoginCoder = 900005,
        AdminLoginCoordinator = 900006,
        AdminLoginExtractor = 900007,
        AdminLoginHaystack = 900008,
        AdminLoginInterfaceOut = 900009,
        AdminLoginManager = 900010,
        AdminLoginMPI = 900011,
        AdminLoginQA = 900012,
        AdminLoginReporter = 900013,
        APPOINTMENT = 900015,
        ARMS_Uninvestigated_Incident_Report = 900016,
        BEDBOARD = 900017,
        Both = 900019,
        CancerSurgical = 900020,
        CCMv2017 = 900021,
        CCRS_HILF = 900025,
        CCRS_IPA = 900027,
        CCRS_IPC = 900028,
        CCRS_IPD = 900029,
        CCRS_NACRS = 900030,
        CCRS_NACRS_OCR = 900031,
        CCRS_OCR = 900032,
        CCRS_ONCOLOGY = 900035,
        CCRS_RESOURCE = 900038,
        CCRS_RESOURCE_SCHED = 900039,
        CCRS_YIP = 900041,
        CCRSBI = 900042,
        CCRSMaster = 900043,
        CCRSMasterACTT = 900044,
        CCRSMasterContinuingCare = 900045,
        CCRSMasterEmerg = 900046,
        CCRSMasterEmergOther = 900047,
        CCRSMasterMental = 900048,
        CCRSMasterMentalGLH = 900049,
        CCRSMasterMentalRAH = 900050,
        CCRSMasterRAH = 900051,
        CCRSv2012 = 900052,
        CCRSv2014AB = 900053,
        CCRSv2016BC = 900054,
        CCRSv2017SK = 900055,
        ChartSearchBase = 900056,
        ClinicalAllied = 900058,
        ClinicalBase = 900059,
        ClinicalNursing = 900060,
        ClinicalPhysician = 900061,
        ClinicalSharpened = 900062,
        CMS = 900063,
        CMS_CODER = 900064,
        CMS_INPA = 900065,
        CodingBase = 900066,
        DAD_Abstracting_Admission = 900067,
        DAD_Abstracting_Discharge = 900068,
        DAD_CCR = 900069,
        DADMaster = 900070,
        DADRESBI = 900071,
        DayReconBase = 900072,
        DAYSURGERY = 900073,
        DCRSBI = 900074,
        DCRSLEGACYBI = 900075,
        DHRSBI = 900076,
        DialysisBI = 900077,
        DISPOSITION = 900078,
        eCCRS_Assessment = 900079,
        eCCRS_Encounter = 900080,
        eCCRS_Intervention = 900081,
        eCCRS_IntLines = 900082,
        eCCRS_Lines = 900083,
        eCCRS_Medication = 900084,
        eCCRS_MedLines = 900085,
        eCCRS_SchedLines = 900086,
        eCCRS_Schedule = 900087,
        eCharge = 900088,
        Edited_IRRS = 900089,
        Edited_NACRS_Record = 900090,
        Edited_VALREFEN = 900091,
        eIntervention = 900092,
        eMHDS_AdmRecord = 900094,
        eMHDS_DXLines = 900095,
        eMHDS_HL7 = 900096,
        eMHDS_IVLines = 900097,
        eModuleCSSS_2002 = 900098,
        eModuleCSSS_2012 = 900099,
        eModuleDAD_BI = 900100,
        eModuleImport = 900101,
        eModuleIRRS = 900102,
        eModuleIRRS_BI = 900103,
        eModuleIRRS_Lite = 900104,
        eModuleIRRS_Lite_BI = 900105,
        eModuleIRRS_MCR = 900106,
        eModuleIRRS_OLIS = 900107,
        eModuleIRRS_Single = 900108,
        eModuleMHRS = 900109,
        eModuleMHRS_MOH = 900110,
        eModuleMHRS_Single = 900111,
        eModuleNACRS_BI = 900112,
        eModuleNACRS_Lite = 900113,
        eModuleNACRS_Lite_BI = 900114,
        eModuleVALREFEN = 900115,
        eModuleVALREFEN_BI = 900116,
        eModuleVALREFEN_Lite = 900117,
        eModuleVALREFEN_Lite_BI = 900118,
        eModuleVALREFEN_Single = 900119,
        Employee_Chart = 900120,
        FIM = 900121,
        FIM_ED_AA = 900122,
        FIM_ED_AA_FULL = 900123,
        FIM_ED_AA_S = 900124,
        FIM_ED_DISCHARGE = 900125,
        FIM_ED_RETURN = 900126,
        FIM_NA3 = 900127,
        HMS = 900128,
        HMS_ADMITTING = 900129,
        IMAGINE_APPOINTMENT = 900130,
        IMAGINE_ORDER = 900131,
        Incident_Report_Investigation = 900132,
        InformagicAdmin = 900133,
        InformagicBase = 900134,
        InformagicDashboards = 900135,
        InformagicExtracts = 900136,
        InformagicReports = 900137,
        Investigated_Incident_Submitted_IRRS = 900140,
        IP = 900141,
        iRec_PNP = 900142,
        IRIS_DIAG = 900143,
        IRIS_DIALYSIS = 900144,
        IRIS_EMERGENCY = 900145,
        IRIS_INPATIENT = 900146,
        IRIS_OUTPATIENT = 900147,
        IRIS_REFERRAL = 900148,
        IRRS_eSCR_CPI = 900153,
        IRRS_eSCR_Diagnosis_Therapeutic_Procedure = 900154,
        IRRS_eSCR_Lab_Order = 900155,
        IRRS_eSCR_Lab_Result = 900156,
        IRRS_eSCR_New_Born = 900157,
        IRRS_eSCR_Pharm_Result = 900158,
        IRRS_eSCR_Visit = 900159,
        IRRS_on_MedsComp_Paper_Form = 900160,
        /// <summary>
        /// IRRS_Peds and IRRS_PedsED take 200004 and 200008. Those are the two numbers the
        /// CurrentCCRS members skip, so every eModuleID value stays distinct. Because C# allows
        /// duplicate enum values silently, a reused number here would make two members alias each
        /// other.
        /// </summary>
        IRRS_Peds = 200004,
        IRRS_PedsED = 200008,
        IRRSBI = 900165,
        IRRSCMGBI = 900166,
        IRRSMasterContinuingCare = 900167,
        IRRSMasterContinuingCarePGH = 900168,
        IRRSMasterContinuingCarePGHRTC = 900169,
        IRRSMasterContinuingCareRAH = 900170,
        IRRSMasterContinuingCareRTC = 900171,
        IRRSv2013 = 900172,
        IRRSv2014 = 900173,
        IRRSv2015 = 900174,
        IRRSv2016AB = 900175,
        IRRSv2019ON = 900176,
        IRRSv2019SK = 900177,
        LabDATBI = 900178,
        MALNUTRITION = 900179,
        MALNUTRITION_IPA = 900180,
        MH_TRANSFER = 900181,
        MHMHSCommunityBI = 900182,
        MHMHSFacilityBI = 900183,
        MHMHSHBPCBI = 900184,
        MHMHSOutpatientBI = 900185,
        MHRS_ASSESS = 900186,
        MHRS_NGIS = 900187,
        MHRS_NGIS_DISCHARGE = 900188,
        MHRSBI = 900189,
        MHRSI = 900190,
        MHRSR = 900191,
        MHRSv2013BC = 900192,
        MHRSv2016ON = 900193,
        MHRSv2016SK = 900194,
        MHRSv2018AB = 900195,
        mi_DI = 900196,
        mi_ER = 900197,
        mi_RI = 900198,
        misasOnly = 900199,
        mLab = 900200,
        mmCCAC = 900201,
        mNACRSElmeniaAllEDSTREAM = 900202,
        mNACRSElmeniaESCL = 900203,
        mNACRSElmeniaESCLCustom = 900204,
        mNACRSElmeniaLiteESCL = 900205,
        mNACRSOWSAllEDSTREAMAllIsClinic = 900206,
        mNACRSOWSESCL = 900207,
        mNACRSOWSESCLCustom = 900208,
        mNACRSOWSOnlyESCL = 900209,
        mNurseryRounds = 900210,
        mNurseryRoundsObstetricsGynaecology = 900211,
        mNurseryRoundsPaediatrics = 900212,
        mNurseryRoundsPalliative = 900213,
        mNurseryRoundsTemplate = 900214,
        MPIArtificial = 900215,
        MPIBase = 900216,
        MPIProfile = 900217,
        MPISelfDistributed = 900218,
        mse_Clinic = 900219,
        mse_CP = 900220,
        mse_DE = 900221,
        mse_DI = 900222,
        mVELTEZA = 900223,
        mwoTriage = 900224,
        NACRS_CCR = 900225,
        NACRS_eCloudyTime_Discharge = 900226,
        NACRS_eCloudyTime_Discharge_Update = 900227,
        NACRS_eCloudyTime_First_Update = 900228,
        NACRS_eCloudyTime_Update = 900229,
        NACRS_HCC = 900230,
        NACRS_MHA = 900231,
        NACRSAllBI = 900232,
        NACRSBI = 900233,
        NACRSDSBI = 900234,
        NACRSEDBI = 900235,
        NACRSv2006 = 900236,
        NACRSv2007 = 900237,
        NACRSv2019 = 900238,
        New_DayOp_Record = 900239,
        New_ED_Record = 900240,
        New_INPT_Record = 900241,
        New_Report = 900242,
        nRec_PNP = 900243,
        NRSBI = 900244,
        NRSEDRBI = 900245,
        NRSEYRBI = 900246,
        NRSv2006 = 900247,
        NRSv2014 = 900248,
        NRSv2014AB = 900249,
        NRSv2019ON = 900250,
        OBRSBI = 900251,
        ObsRegistry = 900252,
        Patient_Care_Instance = 900256,
        PharmacyBI = 900257,
        PNPerinatal_DataStore = 900258,
        PortalAdmin = 900259,
        PortalBase = 900260,
        PortalNursing = 900261,
        PortalPatient = 900262,
        PortalPhysician = 900263,
        PortalReports = 900264,
        PROCEDURE = 900265,
        QABase = 900266,
        QASharpened = 900267,
        REFERRAL = 900268,
        ReferralBI = 900269,
        ReferralCallCommonBI = 900270,
        ReferralStandardBI = 900271,
        Saved_Custom_VALREFEN = 900272,
        ScanningBase = 900273,
        SignatureBase = 900274,
        SignatureRemote = 900275,
        SignatureSharpened = 900276,
        Submitted_Custom_VALREFEN = 900277,
        Submitted_VALREFEN = 900278,
        SWING = 900279,
        TCC_PATIENT_1 = 900280,
        TPDADBI = 900281,
        TPDBI = 900282,
        TPDISNONBI = 900283,
        Uninvestigated_Incident_Report = 900284,
        Union_Uninvestigated_Incident_Report = 900285,
        VALREFEN_2024_ED = 900287,
        VALREFEN_2025 = 900288,
        VALREFEN_2025_ED = 900289,
        VALREFEN_APPOINTMENT = 900290,
        VALREFEN_DIALYSIS = 900291,
        VALREFEN_ENCOMPASS = 900292,
        VALREFEN_eResultLink_Batch = 900293,
        VALREFEN_eResultLink_Single = 900294,
        VALREFEN_eSCR_Admission = 900295,
        VALREFEN_eSCR_Discharge = 900296,
        VALREFEN_eSCR_UndoAdmit = 900297,
        VALREFEN_eSCR_UndoDischarge = 900298,
        VALREFEN_eSCR_Visit = 900299,
        VALREFEN_INPATIENT = 900300,
        VALREFEN_MHA = 900301,
        VALREFEN_OHV_ERA = 900302,
        VALREFEN_OHV_ERA_Active = 900303,
        VALREFEN_OHV_ERD_Active = 900304,
        VALREFEN_OHV_ERE = 900305,
        VALREFEN_OHV_ERE_Active = 900306,
        VALREFEN_RAS = 900307,
        VALREFEN_VH = 900308,
        VALREFEN_WAITLIST = 900309,
        VALREFENManualBI = 900310,
        VALREFENManualEYRBI = 900311,
        VALREFENMaster = 900312,
        VALREFENMasterDCM = 900313,
        VALREFENMasterMentalHealth_AD = 900314,
        VALREFENMasterMentalHealth_Child = 900315,
        ValueBasedCare = 900316,
        ValueBasedCare_Service = 900317,
        VisitsBI = 900318,
        MedVision_MHRS = 900320,
        MedVision_MHRS_Census = 900321,
        MedVision_MHRS_SCU = 900322,
        MedVision_VALREFEN_DI = 900323,
        MedVision_VALREFEN_EW = 900324,
        MedVision_VALREFEN_NC = 900325,
        MedVision_VALREFEN_SI = 900326,
        MedVision_VALREFEN_WI = 900327,
        MedVision_ZENVAFEN = 900328,
        // EMT product modules that the EMT edit catalog names (no record of this database carries them).
        EMT = 900400,
        EMT_PROFILE = 900401,
        MED_PROFILE = 900402,
        CASE_ABSTRACT = 900403,
        VITALS_PROFILE = 900404,
        // Another product's modules that MHRS functions switch on (no record of this database carries them).
        Birth = 900410,
        Newborn = 900411,
        Mortuary = 900412,
        Inpatient = 900413,
        Outpatient = 900414,
        icAcute = 900415,
        icNewBorn = 900416,
        icContinuingCare = 900417,
        icRehabilitation = 900418,
        icMentalHealth = 900419,
        // Another product's community-care modules that CCRS_Default_NextAssessmentDate switches on.
        CCRS_Referral = 900420,
        CCRS_ClientAssessment = 900421,
        CCRS_BA3 = 900422,
        CCRS_APS = 900423,
        CCRS_CM = 900424,
        CCRS_SignMedDoc = 900425,
        // Another product's MIS sub-modules that MHRS_DefaultAssessmentDate switches on (named after their field groups).
        FK3005 = 900435,
        FK3006 = 900436,
        FK3023 = 900437,
        // Another product's abstract record screens that its edit catalog (cEngineEditCatalog) is built for.
        RecordStart = 900440,
        RecordDiagnostic = 900441,
        RecordLocationCoder = 900442,
        RecordIntervention = 900443,
        RecordCoding = 900444,
        RecordProcedure = 900445,
        // Legacy applications whose IDs the edit-engine tables store (032 cGetConvertModuleID).
        WinSAR = 200,
        StreamerUtility = 201,
        WinTAB = 202,
        WinAbstractor = 401,
        // Another product's field-definition applications (031 FieldDefinitionSubToolWindow.GetAppID).
        Dm = 900450,
        DmEntry = 900451,
        DMI = 900452,
        DmiEntry = 900453,
        Question = 900454,
        QuestionPreCoded = 900455,
        ErrorFlag = 900456,
        ErrorFlagQuestionPrecoded = 900457,
        ErrorFlagQuestionFreeText = 900458,
        BulkEditQuestion = 900459,
        BulkEditQuestionPreCoded = 900460,
        BulkEditQuestionFreeText = 900461,
        DataManagement = 900462,
        DataManagementEntry = 900463,
        DmiFreeTextAllowed = 900464,
        DmiShowOnlyPreCoded = 900465,
        DmiShowFilterReasons = 900466,
        DmiShowFilterReasonsAll = 900467,
        DmiShowValueKeyDescription = 900468,
        // Another product's profile modules (031 AbstractProfile.GetModuleFromType).
        Region = 900470,
        Hospital = 900471,
        SiteTrauma = 900472,
        SiteALS = 900473,
        SiteStroke = 900474,
        SiteSTEMI = 900475,
        User = 900476,
        Provider = 900477,
        // Another product's purge/recover tree nodes (031 cPurgeRecoverMenuNodes).
        ModuleIdUnknown = 900480,
        ModuleIdSummary = 900481,
        ModuleIdDeletedEncounters = 900482,
        ModulePSRMonitoring = 900483,
        ModuleIdDisclosureItem = 900484,
        ModuleMaintenanceUtility = 900485,
        ModuleMaintenanceUtilityABSAccess = 900486,
        ModuleMaintenanceUtilityUABSAccess = 900487,
        ModuleMaintenanceUtilityAgingAccess = 900488,
        ModuleCCE = 900489,
        ModuleCDI = 900490,
        ModuleSTPI = 900491,
        ModuleOASAccess = 900492,
        ModuleDA = 900493,
        ModuleACMPAccess = 900494,
        ModuleCriteriaAccess = 900495,
        ModuleSummary = 900496,
        ModulePSR = 900497,
        ModuleRecsOperations = 900498,
        ModuleRecsDeductions = 900499,
        ModuleRecsAlerts = 900500,
        // Another product's report folders and knowledge-base module (031 cReportQuerySearch, cFetchModuleLookUpList).
        eMID_MEDTracReporting = 900510,
        eMID_MEDTracCoding = 900511,
        eMID_MEDTracQuerying = 900512,
        eMID_MEDTracEDRG_Run = 900513,
        KnowledgebaseAdministrator = 900514,
    }

    /// <summary>
    /// Free, Find, ControlFile and EMT take 0–3, then numbering jumps to 11 and runs with no gaps
    /// to 28, leaving 4–10 unassigned. Free is the default.
    /// </summary>
    public enum eModuleOwner
    {
        Free = 0,
        Find = 1,
        ControlFile = 2,
        EMT = 3,
        Module = 11,
        System = 12,
        Interface = 13,
        AutoCode = 14,
        Grouper = 15,
        FileCreateBatch = 16,
        ChartManagement = 17,
        Profile = 18,
        FileCreateRecord = 19,
        GALNEVIK = 20,
        Dentist = 21,
        OptomServices = 22,
        SpeechTherapy = 23,
        ED = 24,
        ModifyIdentity = 25,
        CJRRNACRS = 26,
        Abstract = 27,
        // Another product's names that 031's files use.
        ProgramGui = 28
    }

    /// <summary>
    /// Template is 0, so a default-initialized state reads as Template rather than Idle.
    /// </summary>
    public enum eModuleState
    {
        Template = 0,
        Idle = 1,
        InUse = 2
    }

    /// <summary>
    /// The tagged members reuse the family base numbers of eModuleID, so DAD 10000 equals
    /// CurrentDAD and VOL 2040000 equals Volumes. Some tags differ between the two enums, such as
    /// "NACRS" here against "NACRS3" on CurrentNACRS3. Casting an eModuleID to this type gives a
    /// named member only at a base value; CurrentNACRS1 (30001) casts to an unnamed value.
    /// </summary>
    public enum eModuleType
    {
        [StringValue("NONE")]
        None = 0,
        [StringValue("CPI")]
        CPI = 1,
        [StringValue("DAD")]
        DAD = 10000,
        [StringValue("SDS")]
        SDS = 20000,
        [StringValue("NACRS")]
        NACRS = 30000,
        [StringValue("CJRRH")]
        CJRRH = 40000,
        [StringValue("CJRRK")]
        CJRRK = 50000,
        [StringValue("VALREFEN")]
        VALREFEN = 100000,
        [StringValue("CCRS")]
        CCRS = 200000,
        [StringValue("MHRS")]
        MHRS = 300000,
        [StringValue("ZENVAFEN")]
        ZENVAFEN = 400000,
        [StringValue("OCAN")]
        OCAN = 600000,
        [StringValue("IRRS")]
        IRRS = 700000,
        [StringValue("VOL")]
        VOL = 2040000,
        [StringValue("VH")]
        VHIST = 2050000,
        [StringValue("LOC")]
        LOC = 2060000,
        [StringValue("DEF")]
        DEF = 2070000,
        [StringValue("ROI")]
        ROI = 2080000,
        // Site and product modules that the client interfaces name (no record of this database carries them)
        AbstractingBase = 2080001,
        AdminLoginBase = 2080002,
        AdminLoginRoles = 2080003,
        AdmitUnit = 2080004,
        Any = 2080005,
        Baby = 2080006,
        BRIRIRA = 2080007,
        BRIRIRA_ED = 2080008,
        CCAC = 2080009,
        Client = 2080010,
        ClinicalBase = 2080011,
        CodingBase = 2080012,
        DayReconBase = 2080013,
        eCharge = 2080014,
        eProvider = 2080016,
        InformagicBase = 2080017,
        Inst = 2080018,
        ISAS = 2080019,
        Lab = 2080020,
        MappingAndMethodology_DAD_EVRINEX = 2080021,
        MappingAndMethodology_NACRS_EVRINEX = 2080022,
        MappingAndMethodology_SDS_EVRINEX = 2080023,
        Mother = 2080024,
        MPIBase = 2080025,
        NACRSElmenia = 2080026,
        NACRSWeldania = 2080027,
        PortalBase = 2080029,
        Quality = 2080030,
        Reports = 2080031,
        RI = 2080032,
        SignatureBase = 2080033,
        SW = 2080034,
        ValueBasedCare_Service = 2080036,
        VELTEZA = 2080037,
        WOSCAN_TRIAGE = 2080039,
        GenericIPMaternal = 2080040,
        GenericIPSurgery = 2080041,
        Birth = 2080042,
        // Another product's module types: cCheckIsDateAfterSystemDate's exempt date fields per type, and the report folder per
        // module type in 031's cReportParameters.
        Cancer = 2080043,
        OP = 2080044,
        OPSR = 2080045,
        Fall = 2080046,
        HHA = 2080047,
        MIS = 2080048,
        ED = 2080049,
        DS = 2080050,
        NPR = 2080051,
        PCS = 2080052,
        RACS = 2080053,
        ABSTRACTION = 2080054,
        AIR_QUERY = 2080055,
        APPEAL = 2080056,
        AUDIT = 2080057,
        QUERY = 2080058,
        WQ_REVIEW = 2080059,
        INPATIENT_PHYSICIAN_QUERY = 2080060,
        OUTPATIENT_ABSTRACTION = 2080061,
        OUTPATIENT_AIR_QUERY = 2080062,
        OUTPATIENT_PHYSICIAN_QUERY = 2080063,
        EMERGENCY_ABSTRACTION = 2080064,
        EMERGENCY_AIR_QUERY = 2080065,
        EMERGENCY_PHYSICIAN_QUERY = 2080066,
        RESEARCH_ANALYTICS = 2080067,
        RECOVERY_AUDIT = 2080068,
        // Another product's module types that 031's field-definition windows, CJRR form and close-file check name.
        Question = 2080069,
        DataManagement = 2080070,
        ErrorFlag = 2080071,
        BulkEditQuestion = 2080072,
        Search = 2080073,
        SearchFile = 2080074,
        Browse = 2080075,
        BrowseScreen = 2080076,
        PdcApprJRR = 2080077,
        IP_Statistics = 2080078
    }

    /// <summary>
    /// Starts at 1, so an unset value (0) matches none of the members.
    /// </summary>
    public enum eNeedForUserDefined
    {
        NEEDED = 1,
        NOT_NEEDED = 2,
        GALNEVIK_CustomeScreen = 3,
        // Another product's names that 031's files use.
        Optional = 4
    }

    /// <summary>
    /// Runs from 0 to 11 and then through the later block to 18, with ShowProviderServiceList, at
    /// 0, as the default. It is the type of the second argument of NeedUserResponseEventHandler in
    /// RecordEvents.cs.
    /// </summary>
    public enum eNeedUserResponseType
    {
        ShowProviderServiceList = 0,
        ShowIntervProviderServiceList = 1,
        ShowIntervAnaestheticServiceList = 2,
        ShowMADEProviderServiceList = 3,
        ShowConsultServiceList = 4,
        CheckDiagnosisLinks = 5,
        ChecInterventionLinks = 6,
        CheckPatientServiceLinks = 7,
        CheckDeficiencyLinks = 8,
        RemoveCJRR = 9,
        ShowNonPhysicianAssessmentService = 10,
        ShowSpecialistRequestService = 11,
        // Another product's names that 031's files use.
        Dentist = 12,
        EInterpretation = 13,
        Night = 14,
        Physician = 15,
        ProblemEInterpretation = 16,
        ProblemPhysician = 17,
        Resident = 18
    }

    /// <summary>
    /// Unknown is 0 and is the default, and the operations fill 1–15 with no gaps.
    /// </summary>
    public enum eOperation
    {
        Unknown = 0,
        Read = 1,
        New = 2,
        Edit = 3,
        Save = 4,
        Delete = 5,
        Recover = 6,
        Purge = 7,
        Print = 8,
        Submit = 9,
        Correct = 10,
        Close = 11,
        Modified = 12,
        AccessPrintPreview = 13,
        AccessToolbox = 14,
        AccessAuditTrail = 15
    }

    /// <summary>
    /// No is 0, so an unset access value reads as No.
    /// </summary>
    public enum eOperationAccess
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// Numbered 0 to 60 with no gaps, with IsIdleMode at 0 as the default.
    /// </summary>
    public enum eOperationElement
    {
        IsIdleMode = 0,
        IsReadMode = 1,
        WarnDuplicateRecord = 2,
        InvalidOperationAccess = 3,
        InvalidModuleUpdate = 4,
        InvalidHospitalLink = 5,
        InvalidLockDownDate = 6,
        InvalidRecordLock = 7,
        InvalidRecordHold = 8,
        InvalidRecordBatch = 9,
        InvalidDuplicateRecord = 10,
        InvalidChildRecord = 11,
        InvalidDeleteLock = 12,
        FileCreated = 13,
        NeedDefaultChart = 14,
        NeedDefaultLink = 15,
        IsCompletePrompt = 16,
        InvalidEditSubmit = 17,
        IsRecordSubmit = 18,
        IsSubmitPendingPrompt = 19,
        IsCorrectPendingPrompt = 20,
        IsUpdatePendingPrompt = 21, 
        IsCorrectPendingDelete = 22,
        IsChartUpdatePending = 23,
        IsVerifyLevel3 = 24,
        IsFileCreateLevel3 = 25,
        IsFileCreate = 26,
        IsFileCorrectPrompt = 27,
        IsFileCorrectDelete = 28,
        NACRSLevelNotMatch = 29,
        NACRSLiteFlag = 30,
        NACRSLiteFileL0 = 31,
        NACRSLiteFileL3 = 32,
        HasChildRecords = 33,
        LaunchDeficiency = 34,
        LaunchLocator = 35,
        LaunchCJRR = 36,
        HL7OutSend = 37,
        AssessmentLink = 38,
        InvalidAdmissionDate = 39,
        NoEditHistorical = 40,
        IsNoVerifyClinicHist = 41,
        IsNoSaveClinicHist = 42,
        // Another product's names that 031's files use.
        Close = 43,
        Complete = 44,
        ConfirmEditRecord = 45,
        FileCreateCorrection = 46,
        FileCreateLevel0 = 47,
        HistoricalClinic = 48,
        InvalidHistoricalVerify = 49,
        NotCurrentAssessmentForm = 50,
        NotDetailModuleUpdate = 51,
        Open = 52,
        RecordFillEMDSLevel0 = 53,
        Return = 54,
        Save = 55,
        SubmittedDAD = 56,
        SubmittedNACRS = 57,
        UpdateVerified = 58,
        ValidHistoricalClinicEditSave = 59,
        ValidHistoricalVerify = 60
    }
}
