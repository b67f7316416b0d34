/*
 * Defines the integer-backed enumerations for maintenance screens and kinds of work, message
 * replies, module lists, navigation, new-record keys, record locks, coding tags, file verification
 * and visit history. None of them holds logic. The explicit numbers matter because several pairs
 * of enums use the same names or meanings under different numbers. Casting one enum's integer into
 * the other therefore lands on an unrelated member. Inside eMaintenanceWorkAreaType many names
 * also share one number, so any code that keys on the number alone treats those names as one area.
 */
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Each value names one maintenance screen or work area. Several names share a number:
    /// LookUpROI_RequesterID through LookUpZENVAFEN_RT_PROTOCOL reuse 85–114, LookUpBasicOptionVALREFEN to
    /// MHRS reuse 115–117, and LookUpRehabClientGroup through LookUpInterventionVALREFEN reuse 115–117
    /// again. Equal numbers compare equal, and a switch cannot list two names that share a value.
    /// </summary>
    public enum eMaintenanceWorkAreaType
    {
        /// <summary>
        /// None is 0, so a field of this type that was never assigned reads as None. When a shared
        /// value is formatted with ToString or Enum.GetName, the result is one of its names, and
        /// which one is not guaranteed. Text names of these areas therefore do not reliably
        /// round-trip.
        /// </summary>
        None = 0,
        RegionLookUp = 1,
        RegionElementSystem = 2,
        RegionElementFile = 3,
        RegionElementCPI = 4,
        RegionElementVOL = 5,
        RegionElement3M = 6,
        RegionElementLOC = 7,
        RegionElementDEF = 8,
        RegionElementROI = 9,
        RegionElementAccount = 10,
        RegionPrivacyMessage = 11,
        HospitalLookUp = 12,
        HospitalElementSystem = 13,
        HospitalElementFile = 14,
        HospitalElementCPI = 15,
        HospitalElementVOL = 16,
        HospitalElementLOC = 17,
        HospitalElementDEF = 18,
        HospitalElementROI = 19,
        HospitalElementZENVAFEN = 20,
        HospitalElement3M = 21,
        HospitalElementAccount = 22,
        HospitalPrivacyMessage = 23,
        InstitutionSettings = 24,
        InstitutionLookUp = 25,
        InstitutionSubmission = 26,
        InstitutionFilePath = 27,
        InstitutionFacilityDAD = 28,
        InstitutionFacilityNACRS = 29,
        InstitutionBasicOption = 30,
        UserLookUp = 31,
        UserOptions = 32,
        UserAccessOptions = 33,
        UserAccessTools = 34,
        UserAccessMaint = 35,
        UserFilePath = 36,
        UserCPI = 37,
        UserVOL = 38,
        UserVHST = 39,
        UserLOC = 40,
        UserDEF = 41,
        UserROI = 42,
        UserCCR = 43,
        UserDAD = 44,
        UserSDS = 45,
        UserNACRS = 46,
        UserCJRR = 47,
        UserVALREFEN = 48,
        UserMDS = 49,
        UserMHRS = 50,
        UserOCAN = 51,
        UserZENVAFEN = 52,
        CtrlFileCPI = 53,
        CtrlFileVOL = 54,
        CtrlFileVHST = 55,
        CtrlFileLOC = 56,
        CtrlFileDEF = 57,
        CtrlFileROI = 58,
        CtrlFileDAD = 59,
        CtrlFileCCR = 60,
        CtrlFileSDS = 61,
        CtrlFileNACRS0 = 62,
        CtrlFileNACRS1 = 63,
        CtrlFileNACRS2 = 64,
        CtrlFileNACRS3 = 65,
        CtrlFileCJRRH = 66,
        CtrlFileCJRRK = 67,
        CtrlFileNRSA = 68,
        CtrlFileNRSI = 69,
        CtrlFileNRSD = 70,
        CtrlFileNRSP = 71,
        CtrlFileNRSF = 72,
        CtrlFileCCRS0A = 73,
        CtrlFileCCRS01 = 74,
        CtrlFileCCRS02 = 75,
        CtrlFileCCRS03 = 76,
        CtrlFileCCRS05 = 77,
        CtrlFileCCRS06 = 78,
        CtrlFileCCRS07 = 79,
        CtrlFileCCRS08 = 80,
        CtrlFileCCRS09 = 81,
        CtrlFileCCRS17 = 82,
        CtrlFileMHRSA = 83,
        CtrlFileMHRSS = 84,
        /// <summary>
        /// Every value from CtrlFileMHRSQ at 85 through LookUpIntervAttributeStatus at 114 is given
        /// a second name further down. For example, 85 is also LookUpROI_RequesterID and 90 is also
        /// LookUpDEF_DeficiencyCode, so a control-file area and a lookup area cannot be told apart
        /// by number.
        /// </summary>
        CtrlFileMHRSQ = 85,
        CtrlFileMHRSC = 86,
        CtrlFileMHRSD = 87,
        CtrlFileOCANC = 88,
        CtrlFileOCANS = 89,
        CtrlFileOCANF = 90,
        CtrlFileCCMR = 91,
        /// <summary>
        /// ChartRelocateVisit through ChartUnMerge (92–95) equal LookUpLOC_Borrower through
        /// LookUpLOC_RequestPriority in order. A switch case written for a chart action also
        /// matches the location lookup with the same number.
        /// </summary>
        ChartRelocateVisit = 92,
        ChartChange = 93,
        ChartMerge = 94,
        ChartUnMerge = 95,
        LookUpDummyNode = 96,
        LookUpStandard = 97,
        LookUpSites = 98,
        LookUpInstitutions = 99,
        LookUpMBTransferFacilities = 100,
        LookUpNurseAreas = 101,
        LookUpPostalCodes = 102,
        LookUpResidenceCodes = 103,
        LookUpLanguage = 104,
        LookUpMISCodes = 105,
        LookUpSCUCodes = 106,
        LookUpPatientServices = 107,
        LookUpProviderServices = 108,
        LookUpPresComplaint = 109,
        LookUpDiagnosis10 = 110,
        LookUpInterventions10 = 111,
        LookUpIntervAttributeExtent = 112,
        LookUpIntervAttributeLocation = 113,
        LookUpIntervAttributeStatus = 114,
        /// <summary>
        /// In order of value, the five ROI lookups equal CtrlFileMHRSQ, CtrlFileMHRSC,
        /// CtrlFileMHRSD, CtrlFileOCANC and CtrlFileOCANS. The two DEF lookups equal CtrlFileOCANF
        /// and CtrlFileCCMR.
        /// </summary>
        LookUpROI_RequesterID = 85,
        LookUpROI_AuthType = 86,
        LookUpROI_ContactID = 87,
        LookUpROI_RequestType = 88,
        LookUpROI_ItemCode = 89,
        LookUpDEF_DeficiencyCode = 90,
        LookUpDEF_DeficiencyStatus = 91,
        LookUpLOC_Borrower = 92,
        LookUpLOC_Location = 93,
        LookUpLOC_LocationType = 94,
        LookUpLOC_RequestPriority = 95,
        /// <summary>
        /// LookUpGALNEVIK_AdmittingService is 96, equal to LookUpDummyNode. Any check of the value alone
        /// treats the two as the same area.
        /// </summary>
        LookUpGALNEVIK_AdmittingService = 96,
        /// <summary>
        /// The GALNEVIK lookups from 97 to 105 line up one to one with LookUpStandard through
        /// LookUpMISCodes. For example, LookUpGALNEVIK_OR_OperateRoom and LookUpPostalCodes are
        /// both 102.
        /// </summary>
        LookUpGALNEVIK_NursingArea = 97,
        LookUpGALNEVIK_OR_AnaesthesiaTechnique = 98,
        LookUpGALNEVIK_OR_ASAClass = 99,
        LookUpGALNEVIK_OR_BCDiagCode = 100,
        LookUpGALNEVIK_OR_CancelReason = 101,
        LookUpGALNEVIK_OR_OperateRoom = 102,
        LookUpGALNEVIK_OR_Outcome = 103,
        LookUpGALNEVIK_OR_PCATSDiagnosis = 104,
        LookUpGALNEVIK_OR_HACCI_Mapping = 105,
        /// <summary>
        /// The first three BasicOption values, 106 to 108, equal LookUpSCUCodes,
        /// LookUpPatientServices and LookUpProviderServices respectively.
        /// </summary>
        LookUpBasicOptionDAD = 106,
        LookUpBasicOptionSDS = 107,
        LookUpBasicOptionNACRS = 108,
        /// <summary>
        /// VALREFEN, CCRS and MHRS skip to 115–117 rather than 109–111, and still equal
        /// LookUpIntervAttributeStatus + 1 onward as well as LookUpRehabClientGroup to
        /// LookUpInterventionVALREFEN.
        /// </summary>
        LookUpBasicOptionVALREFEN = 115,
        LookUpBasicOptionCCRS = 116,
        LookUpBasicOptionMHRS = 117,
        /// <summary>
        /// The ZENVAFEN lookups restart at 109, sharing values with LookUpPresComplaint through
        /// LookUpIntervAttributeStatus.
        /// </summary>
        LookUpZENVAFEN_Topogrphy = 109,
        LookUpZENVAFEN_Morphology_02 = 110,
        LookUpZENVAFEN_Morphology_03 = 111,
        LookUpZENVAFEN_BodyRegion = 112,
        LookUpZENVAFEN_NHPIP_Code = 113,
        LookUpZENVAFEN_RT_PROTOCOL = 114,
        /// <summary>
        /// 115–117 are now used by three names each, counting LookUpBasicOptionVALREFEN to MHRS.
        /// </summary>
        LookUpRehabClientGroup = 115,
        LookUpDiagnosisVALREFEN = 116,
        LookUpInterventionVALREFEN = 117,
        /// <summary>
        /// From 118 up to the last member at 236, each value belongs to a single name, so these
        /// areas can be compared or switched on without collisions.
        /// </summary>
        LookUpEDInterventionValueSet = 118,
        LookUpICDDSMFiveMHRS = 119,
        LookUpSensitivityLevel = 120,
        LookUpDiagnosisED = 121,
        LookUpLanguageIRRS = 122,
        ProviderInformation = 123,
        ProviderDemographic = 124,
        ProviderDeficiency = 125,
        ProviderCancerCare = 126,
        ProviderOthers = 127,
        ProviderSpecialities = 128,
        ProviderServices = 129,
        ProviderUnavailable = 130,
        ProviderSuspenisions = 131,
        ProviderSchedule = 132,
        ProviderInterfaceIn = 133,
        ProviderNotes = 134,
        ProjectInformation = 135,
        ProjectDataField1 = 136,
        ProjectDataField2 = 137,
        ProjectDataField3 = 138,
        ProjectDataField4 = 139,
        ProjectDataField5 = 140,
        ProjectDataField6 = 141,
        ProjectDataField7 = 142,
        ProjectDataField8 = 143,
        ProjectDataField9 = 144,
        ProjectDataField10 = 145,
        ProjectDataField11 = 146,
        ProjectDataField12 = 147,
        ProjectDataField13 = 148,
        ProjectDataField14 = 149,
        ProjectDataField15 = 150,
        ProjectDataField16 = 151,
        ProjectDataField17 = 152,
        ProjectDataField18 = 153,
        ProjectDataField19 = 154,
        ProjectDataField20 = 155,
        ProjectDataField21 = 156,
        ProjectDataField22 = 157,
        ProjectDataField23 = 158,
        ProjectDataField24 = 159,
        EditEngineField = 160,
        EditEngineLogical = 161,
        EditEngineEdit = 162,
        EngineExpressionCPI = 163,
        EngineLogicalCPI = 164,
        EngineEditCPI = 165,
        EngineExpressionDAD = 166,
        EngineLogicalDAD = 167,
        EngineEditDAD = 168,
        EngineExpressionSDS = 169,
        EngineLogicalSDS = 170,
        EngineEditSDS = 171,
        EngineExpressionNACRS1 = 172,
        EngineLogicalNACRS1 = 173,
        EngineEditNACRS1 = 174,
        EngineExpressionNACRS3 = 175,
        EngineLogicalNACRS3 = 176,
        EngineEditNACRS3 = 177,
        EngineExpressionCJRRH = 178,
        EngineLogicalCJRRH = 179,
        EngineEditCJRRH = 180,
        EngineExpressionCJRRK = 181,
        EngineLogicalCJRRK = 182,
        EngineEditCJRRK = 183,
        ReportInformation = 184,
        ReportSchedule = 185,
        AutoBatchInformation = 186,
        GlobalElementAccount = 187,
        /// <summary>
        /// The CIHI file areas from 188 to 222 mirror the eMaintenanceWorkType members of the same
        /// names, which run from 24 to 59 there. For example, FileDAD_CIHI_Institution is 188 here
        /// but 24 there, so converting between the two enums has to go by name, not by casting.
        /// </summary>
        FileDAD_CIHI_Institution = 188,
        FileDAD_CIHI_Error = 189,
        FileDAD_CIHI_Submit = 190,
        FileDAD_CIHI_Correct = 191,
        FileDAD_CIHI_Delete = 192,
        FileDAD_CIHI_Separation = 193,
        FileSDS_CIHI_Institution = 194,
        FileSDS_CIHI_Error = 195,
        FileSDS_CIHI_Submit = 196,
        FileSDS_CIHI_Correct = 197,
        FileSDS_CIHI_Delete = 198,
        FileSDS_CIHI_Separation = 199,
        FileNACRS_CIHI_Facility = 200,
        FileNACRS_CIHI_Error = 201,
        FileNACRS0_CIHI_Submit = 202,
        FileNACRS0_CIHI_CorrectDelete = 203,
        FileNACRS0_CIHI_PeriodClosure = 204,
        FileNACRS1_CIHI_Submit = 205,
        FileNACRS1_CIHI_CorrectDelete = 206,
        FileNACRS1_CIHI_PeriodClosure = 207,
        FileNACRS2_CIHI_Submit = 208,
        FileNACRS2_CIHI_CorrectDelete = 209,
        FileNACRS2_CIHI_PeriodClosure = 210,
        FileNACRS3_CIHI_Submit = 211,
        FileNACRS3_CIHI_CorrectDelete = 212,
        FileNACRS3_CIHI_PeriodClosure = 213,
        FileCJRR_CIHI_InsertUpdate = 214,
        FileCCRS_CIHI_Contact = 215,
        FileCCRS_CIHI_InsertUpdate = 216,
        FileVALREFEN_CIHI_Contact = 217,
        FileVALREFEN_CIHI_InsertUpdate = 218,
        FileMHRS_CIHI_Contact = 219,
        FileMHRS_CIHI_InsertUpdate = 220,
        FileMHRS_IAR_InsertUpdate = 221,
        FileOCAN_IAR_InsertUpdate = 222,
        /// <summary>
        /// UserNACRS0 to UserNACRS3 and UserIRRS come after the file areas, not beside the other
        /// User areas (31–52). Likewise CtrlFileIRRS01 to CtrlFileIRRS0R (229–236) lie outside the
        /// CtrlFile run (53–91), so a numeric range check for User or CtrlFile areas misses them.
        /// </summary>
        UserNACRS0 = 223,
        UserNACRS1 = 224,
        UserNACRS2 = 225,
        UserNACRS3 = 226,
        UserNTAuth = 227,
        UserIRRS = 228,
        CtrlFileIRRS01 = 229,
        CtrlFileIRRS02 = 230,
        CtrlFileIRRS03 = 231,
        CtrlFileIRRS04 = 232,
        CtrlFileIRRS05 = 233,
        CtrlFileIRRS06 = 234,
        CtrlFileIRRS07 = 235,
        CtrlFileIRRS0R = 236
    }

    /// <summary>
    /// Shares no numbering with eMaintenanceWorkAreaType. For example, area 6 (RegionElement3M)
    /// cast to this type becomes LookUp, and area 12 (HospitalLookUp) becomes FileCreateManage.
    /// None is 0 here as well.
    /// </summary>
    public enum eMaintenanceWorkType
    {
        None = 0,
        RegionProfile = 1,
        HospitalProfile = 2,
        InstitutionProfile = 3,
        UserProfile = 4,
        ControlFile = 5,
        LookUp = 6,
        Provider = 7,
        Project = 8,
        Reports = 9,
        AutoBatch = 10,
        ChartManagement = 11,
        FileCreateManage = 12,
        FileManagement = 13,
        BatchGrouper = 14,
        BatchInterchange = 15,
        PurgeRecover = 16,
        EditEngine = 17,
        AbstractProfile = 18,
        WinRecsPatchWRP = 19,
        DatabaseUpdate = 20,
        ScheduleReport = 21,
        SetViewPermission = 22,
        HDIU = 23,
        FileDAD_CIHI_Institution = 24,
        FileDAD_CIHI_Error = 25,
        FileDAD_CIHI_Submit = 26,
        FileDAD_CIHI_Correct = 27,
        FileDAD_CIHI_Delete = 28,
        FileDAD_CIHI_Separation = 29,
        FileSDS_CIHI_Institution = 30,
        FileSDS_CIHI_Error = 31,
        FileSDS_CIHI_Submit = 32,
        FileSDS_CIHI_Correct = 33,
        FileSDS_CIHI_Delete = 34,
        FileSDS_CIHI_Separation = 35,
        FileNACRS_CIHI_Facility = 36,
        FileNACRS_CIHI_Error = 37,
        FileNACRS0_CIHI_Submit = 38,
        FileNACRS0_CIHI_CorrectDelete = 39,
        FileNACRS0_CIHI_PeriodClosure = 40,
        FileNACRS1_CIHI_Submit = 41,
        FileNACRS1_CIHI_CorrectDelete = 42,
        FileNACRS1_CIHI_PeriodClosure = 43,
        FileNACRS2_CIHI_Submit = 44,
        FileNACRS2_CIHI_CorrectDelete = 45,
        FileNACRS2_CIHI_PeriodClosure = 46,
        FileNACRS3_CIHI_Submit = 47,
        FileNACRS3_CIHI_CorrectDelete = 48,
        FileNACRS3_CIHI_PeriodClosure = 49,
        FileCJRR_CIHI_InsertUpdate = 50,
        FileCCRS_CIHI_Contact = 51,
        FileCCRS_CIHI_InsertUpdate = 52,
        /// <summary>
        /// FileIRRS_CIHI_Controller has no counterpart in eMaintenanceWorkAreaType, so the gap
        /// between same-named file members shifts at this point. FileCCRS_CIHI_InsertUpdate is 216
        /// there and 52 here, a gap of 164. FileVALREFEN_CIHI_Contact is 217 there and 54 here, a
        /// gap of 163.
        /// </summary>
        FileIRRS_CIHI_Controller = 53,
        FileVALREFEN_CIHI_Contact = 54,
        FileVALREFEN_CIHI_InsertUpdate = 55,
        FileMHRS_CIHI_Contact = 56,
        FileMHRS_CIHI_InsertUpdate = 57,
        FileMHRS_IAR_InsertUpdate = 58,
        FileOCAN_IAR_InsertUpdate = 59
    }
}

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// None is 0, the value of a reply that was never set. The numbers differ from
    /// eShowMessageStatus: 2 means Yes in both, but 1 is OK here and No there, so the two cannot be
    /// cast into each other.
    /// </summary>
    public enum eMessageResponse
    {
        None = 0,
        OK = 1,
        Yes = 2,
        NO = 3,
        CANCEL = 4,
        Update = 5,
        Correct = 6,
    }
}

namespace LORLANIX.WinRecs
{
    public enum eModuleActionSelectType
    {
        NoModule = 0,
        Module = 1,
        Modules = 2
    }

    public enum eModuleComboListType
    {
        Type = 0,
        ID = 1,
        EMT = 2,
        EMTExport = 3
    }

    public enum eModuleListType
    {
        Menu = 0,
        Search = 1
    }
}

namespace LORLANIX.WinRecs
{
    public enum eMultiReturnNavigation
    {
        Home = 0,
        Back = 1,
        Next = 2
    }

    /// <summary>
    /// Shares None, Reset and Move (0–2) with eNavigationOccurrence. Past that the numbers diverge:
    /// KeyUp is 5 here and 7 there, and KeyDown is 6 here and 8 there, so a cast between the two
    /// enums misreads keys.
    /// </summary>
    internal enum eNavigationDirection
    {
        None = 0,
        Reset = 1,
        Move = 2,
        EnterUp = 3,
        EnterDown = 4,
        KeyUp = 5,
        KeyDown = 6,
        PageUp = 7,
        PageDown = 8
    }

    /// <summary>
    /// KeyHome and KeyEnd (9 and 10) have no equivalent in eNavigationDirection, whose highest
    /// value is PageDown at 8.
    /// </summary>
    internal enum eNavigationOccurrence
    {
        None = 0,
        Reset = 1,
        Move = 2,
        EnterLeft = 3,
        EnterRight = 4,
        KeyLeft = 5,
        KeyRight = 6,
        KeyUp = 7,
        KeyDown = 8,
        KeyHome = 9,
        KeyEnd = 10
    }
}

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Pass is 0, so an unassigned key of this type reads as Pass, not as one of the ID keys.
    /// </summary>
    public enum eNewRecordValueKey
    {
        Pass = 0,
        PatientID = 1,
        LinkID = 2,
        EnctrID = 3
    }

    public enum eRecordInformationOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public enum eRecordLockListType
    {
        SameRecord = 0,
        RecordLock = 1,
        SameBatch = 2,
        BatchLock = 3
    }

    /// <summary>
    /// Skip is 0, so a status left unset means the message is skipped rather than answered.
    /// </summary>
    public enum eShowMessageStatus
    {
        Skip = 0,
        No = 1,
        Yes = 2
    }

    /// <summary>
    /// eTag3M and eTagFolio agree only on None, LO and EX (0, 7 and 8). Elsewhere they differ; for
    /// example, a cast of 4 gives DXC here but ICD_CODE in eTagFolio.
    /// </summary>
    public enum eTag3M
    {
        None = 0,
        COD_T = 1,
        PRFX = 2,
        TY = 3,
        DXC = 4,
        COD_CCI = 5,
        ST = 6,
        LO = 7,
        EX = 8,
        PAFLG = 9,
        DATE = 10,
        PXSTRTTM = 11,
        PXSTOPDT = 12,
        PXSTOPTM = 13,
        EPSD = 14,
        ATECH = 15,
        OOH = 16,
        PHYS = 17,
        ANESPROV = 18,
        TISSTYP = 19,
        EPISLOC = 20,
        WEIGHT = 21,
        GESTAGE = 22,
        HHRM = 23,
        HHRMGRPVSN = 24,
        HHRMTXT = 25,
        DSP = 26
    }

    public enum eTagFolio
    {
        None = 0,
        IGNORE = 1,
        ICD = 2,
        CCI = 3,
        ICD_CODE = 4,
        CCI_CODE = 5,
        SI = 6,
        LO = 7,
        EX = 8
    }
}

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Only Pass is above zero and Fail is exactly zero. The other six outcomes, Warn through Lock,
    /// are all negative, so a check for less than zero catches every one of them without listing
    /// each.
    /// </summary>
    internal enum eVerifyFile
    {
        Lock = -6,
        Exception = -5,
        Cancel = -4,
        LORLANIXCoder = -3,
        Error = -2,
        Warn = -1,
        Fail = 0,
        Pass = 1
    }

    /// <summary>
    /// Numbered differently from eVerifyFile: 1 is Pass there but Fail here, and Lock is -6 there
    /// but 0 here, so values must be mapped by name. An unset value of this type reads as Lock.
    /// </summary>
    public enum eVerifyStatus
    {
        Lock = 0,
        Fail = 1,
        Pass = 2
    }
}

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// None is 0, the value when no list type has been set.
    /// </summary>
    public enum eVisitHistoryListType
    {
        None = 0,
        FileCreate = 1,
        Relocate = 2
    }
}
