/*
 * Maps each label, prompt, caption and module name to a fixed integer ID. The summary gives a
 * range of 5001 - 14999, but nothing enforces it, and the highest member is 7300. Most members set
 * their value explicitly. A few take the value of the member above plus one, so their IDs depend
 * on what sits directly before them. C# accepts two members with the same number, so an implicit
 * member added in front of an explicit one can take that member's ID without any error. Numbers
 * skipped between explicit values belong to no member.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// <list type="bullet">
/// <item>IDs, Labels and Messages for Strings</item>
/// <item>Stored in StringResource table</item>
/// <item>Range: 5001 - 14999</item>
/// </list>
/// </summary>

public enum eStringResourceLabels
{
    #region Global

    /// <summary>
    /// The global block begins at the lowest number in the documented range and counts up by one
    /// through LookUp at 5015.
    /// </summary>
    Environment = 5001,
    SelectMenuModule = 5002,
    SelectSearchModule = 5003,
    None = 5004,
    ElementID = 5005,
    UserHeader = 5006,
    FieldSize = 5007,
    DataType = 5008,
    SystemHeader = 5009,
    ValueDescription = 5010,
    Numeric = 5011,
    String = 5012,
    Date = 5013,
    Time = 5014,
    LookUp = 5015,
    /// <summary>
    /// The values jump from LookUp at 5015 to Status at 5050, so no member of this enum uses
    /// 5016-5049.
    /// </summary>
    Status = 5050,
    GrouperVersion = 5051,
    AuditTrailYes = 5052,
    AuditTrailNo = 5053,
    LORLANIXPhone = 5054,
    LORLANIXTollFree = 5055,
    LORLANIXFax = 5056,
    LORLANIXAddress = 5057,
    WebSiteDesc = 5058,
    WebSite = 5059,
    GeneralEmail = 5060,
    SupportEmail = 5061,
    NoRecordSelect = 5062,
    MatchFound = 5063,
    IntervCodeLinkCJRR = 5064,
    ReplacementLinkCJRR = 5065,
    SideLinkCJRR = 5066,
    PurgeHospID = 5067,
    PurgeInstNo = 5068,
    PurgeChartNo = 5069,
    PurgePatientName = 5070,
    PurgeEncounterNo = 5071,
    PurgeEncounterSeq = 5072,
    PurgeVisitDate = 5073,
    PurgeVisitTime = 5074,
    PurgeBatYear = 5075,
    PurgeBatPer = 5076,
    PurgeBatNum = 5077,
    PurgeAbstNum = 5078,
    PurgeDateSent = 5079,
    PurgeComplete = 5080,
    PurgeValid = 5081,
    PurgeFile = 5082,
    PurgeCorrect = 5083,
    PurgeRecoverCPI = 5084,
    PurgeRecoverROI = 5085,
    PurgeRecoverDEF = 5086,
    PurgeRecoverLOC = 5087,
    /// <summary>
    /// PurgeRecoverLOC is 5087 and PurgeRecoverDAD is 5091, so 5088-5090 are unused and the recover
    /// labels are not one continuous run.
    /// </summary>
    PurgeRecoverDAD = 5091,
    PurgeRecoverNACRS = 5092,
    PurgeRecoverSDS = 5093,
    PurgeRecoverCJRRH = 5094,
    PurgeRecoverCJRRK = 5095,
    PurgeRecoverVALREFEN = 5096,
    PurgeRecoverCCRS = 5097,
    PurgeRecoverMHRS = 5098,
    PurgeRecoverOCAN = 5099,
    PurgeRecoverIRRS = 5100,
    /// <summary>
    /// PurgeRequestNo comes between the recover labels, at 5101, so recover members sit on both
    /// sides of it.
    /// </summary>
    PurgeRequestNo = 5101,
    PurgeRecoverVH = 5102,
    PurgeDelCoder = 5103,
    PurgeDelDate = 5104,
    PurgeDelTime = 5105,
    PurgeDeficiencyNo = 5106,
    PurgeRecoverCCMR = 5107,
    PurgeDeleteReason = 5108,
    PurgeAssessType = 5109,
    PurgeOCANType = 5110,
    PurgeUED = 5111,
    PurgeSubmitSent = 5112,
    PurgeCorrectSent = 5113,

    /// <summary>
    /// RecordsBatch restarts at 5128 after PurgeCorrectSent at 5113, which leaves 5114-5127 unused.
    /// </summary>
    RecordsBatch = 5128,
    RecordsVerify = 5129,
    RecordsSkip = 5130,

    SelectFile = 5131,
    Processing = 5132,
    ProcesingOf = 5133,
    FinishProcessing = 5134,
    ProcessRecords = 5135,
    InitBatchProcess = 5136,
    BatchErrorWarnFound = 5137,
    NoFileCreated = 5138,
    FileCreated = 5139,
    CancelProcess = 5140,

    Profile = 5141,
    SettingsOptions = 5142,
    AccessOptions = 5143,
    RecordID = 5144,
    HospitalID = 5145,
    RegionID = 5146,
    UserCode = 5147,
    ValidateCode = 5148,
    UserDescription = 5149,
    ValidateDescription = 5150,
    LookUpNote = 5151,
    ValidFrom = 5152,
    ValidTo = 5153,
    InterfaceValue = 5154,
    PrvdrService = 5155,
    PrvdrUnavailType = 5156,
    FileFolderPath = 5157,

    AccessTools = 5158,
    AccessMaint = 5159,
    LookUpGeneral = 5160,
    LookUpSite = 5161,
    LookUpInstitution = 5162,
    LookUpMBFacility = 5163,
    LookUpNursingArea = 5164,
    LookUpPostal = 5165,
    LookUpResidence = 5166,
    LookUpMIS = 5167,
    LookUpSCU = 5168,
    LookUpPatServ = 5169,
    LookUpProvServ = 5170,
    LookUpDiagCode = 5171,
    LookUpIntervCode = 5172,
    LookUpIntervAttStatus = 5173,
    LookUpIntervAttLocation = 5174,
    LookUpIntervAttExtent = 5175,
    LookUpSensitvityLevel = 5176,
    MaintProfileLinks = 5177,
    DBUpdateName = 5178,
    DBUpdateDesc = 5179,
    DBUpdateVersion = 5180,
    DBUpdateDate = 5181,
    DBUpdateUser = 5182,
    DBUpdatePath = 5183,
    NoteDateLogged = 5184,
    NoteTimeLogged = 5185,
    NoteCompletedBy = 5186,
    NoteOccurrence = 5187,
    LookUpPresComplaint = 5188,

    UserLogCoder = 5189,
    UserLogUser = 5190,
    UserLogDate = 5191,
    PrvdrType = 5192,
    LastModifiedBy = 5193,

    Email = 5194,
    Printer = 5195,
    Copies = 5196,
    Schedule = 5197,
    DayOfMonth = 5198,
    DayOfWeek = 5199,
    LastRunDate = 5200,
    HourOfDay = 5201,
        /// <summary>
        /// LookUpLanguageIRRS resumes at 5209 after HourOfDay at 5201, so 5202-5208 are unused. The
        /// extra indentation does not change the value.
        /// </summary>
        LookUpLanguageIRRS = 5209,
    LookUpLanguage = 5210,
    InterfaceOut = 5211,
    LookUpRehabClientGroup = 5212,
    LookUpDiagnosisVALREFEN = 5213,
    LookUpInterventionVALREFEN = 5214,
    LookUpEDInterventionValueSet = 5215,
    LookUpICDDSMFiveMHRS = 5216,

    /// <summary>
    /// LookUpDiagnosisED at 5217 is the highest global ID. The search options start at 5301, so
    /// 5218-5300 are free.
    /// </summary>
    LookUpDiagnosisED = 5217,

    #endregion

    #region Search Options

    // search panel
    EnterSearchValue = 5301,
    /// <summary>
    /// The search panel labels count up by one without gaps, from 5301 to ChartNumber at 5320.
    /// </summary>
    Chart = 5302,
    Region = 5303,
    Hospital = 5304,
    Module = 5305,
    Institution = 5306,
    VisitDate = 5307,
    VisitTime = 5308,
    AdmitDate = 5309,
    AdmitTime = 5310,
    DischDate = 5311,
    DischTime = 5312,
    Encounter = 5313,
    Sequence = 5314,
    Valid = 5315,
    File = 5316,
    FileDate = 5317,
    BatchYear = 5318,
    BatchPeriod = 5319,
    ChartNumber = 5320,

    // merge and related lists
    MergeList = 5321,
    /// <summary>
    /// The merge and list labels carry on straight from the search panel: MergeList is 5321 and
    /// ChartAncestry is 5344.
    /// </summary>
    SourceChartNumber = 5322,
    TargetChartNumber = 5323,
    Diagnosis = 5324,
    PatientType = 5325,
    ReqNo = 5326,
    QType = 5327,
    ID = 5328,
    RType = 5329,
    Coder = 5330,
    Updated = 5331,
    Type = 5332,
    UpdateDate = 5333,
    UpdateTime = 5334,
    Field = 5335,
    Value = 5336,
    Description = 5337,
    OldValue = 5338,
    NewValue = 5339,
    PotentialDuplicates = 5340,
    DuplicateChartNumber = 5341,
    DuplicateHCNNumber = 5342,
    DuplicateName = 5343,
    ChartAncestry = 5344,

    #endregion

    #region Reports

    /// <summary>
    /// NoReportSelected has no value of its own. It takes ChartAncestry plus one, 5345. Adding or
    /// reordering members just above it changes this ID.
    /// </summary>
    NoReportSelected,

    #endregion

    #region Main Menu Items

    // main menu items
    OpenNotes = 5346,
    /// <summary>
    /// MatchFoundTopCount has no explicit value and follows OpenNotes at 5346, so it is 5347.
    /// </summary>
    MatchFoundTopCount,
    /// <summary>
    /// These two members share a line but still count one step each: RegionalLink is 5348 and
    /// HospitalLink is 5349. VisitInformation on the next line is then 5350.
    /// </summary>
    RegionalLink, HospitalLink,
    VisitInformation,

    #endregion

    #region Single Word Prompts

    /// <summary>
    /// DomainAuthentication is set to 5351, one past VisitInformation's implicit 5350. One more
    /// implicit member in the main menu items block would share 5351 with it.
    /// </summary>
    DomainAuthentication = 5351,

    #endregion

    #region Deficiency Labels

    DeficiencyCode = 5601,
    DeficiencyDetailNumber = 5602,
    DeficiencyDetailStatus = 5603,
    DeficiencyProviderDetail = 5604,
    DeficiencyComplete = 5605,
    /// <summary>
    /// DeficiencyCompleteAll takes 5605 plus one, which is 5606. Count then jumps to 5611, so
    /// 5607-5610 are unused.
    /// </summary>
    DeficiencyCompleteAll,
    Count = 5611,
    Code = 5612,

    #endregion

    #region Volume Labels

    /// <summary>
    /// The volume labels take 5650 through 5654, one apart.
    /// </summary>
    VolumeNumber = 5650,
    PermanentLocation = 5651,
    CurrentLocation = 5652,
    VolumeType = 5653,
    Digital = 5654,

    #endregion

    #region Chart Labels

    /// <summary>
    /// The chart labels take 5660 through 5663.
    /// </summary>
    TransactionType = 5660,
    TransactionLocation = 5661,
    DateFrom = 5662,
    DateTo = 5663,

    #endregion

    #region Module Modes

    /// <summary>
    /// The module mode labels fill 5895-5898. That ends one number before 5900, where the module
    /// IDs begin.
    /// </summary>
    IdleMode = 5895,
    NewMode = 5896,
    ReadMode = 5897,
    EditMode = 5898,

    #endregion

    #region Modules

    #region  Idle Module

    /// <summary>
    /// The idle-module names count up from 5900 to ModuleROI at 5907.
    /// </summary>
    ModuleSettings = 5900,
    ModuleChartMaint = 5901,
    ModuleCPI = 5902,
    ModuleVOL = 5903,
    ModuleVH = 5904,
    ModuleLOC = 5905,
    ModuleDEF = 5906,
    ModuleROI = 5907,

    #region  ECR

    ModuleAbstract = 5920,
    ModuleNACRS = 5921,
    /// <summary>
    /// ModuleNACRS1, ModuleNACRS2 and ModuleNACRS3 follow ModuleNACRS at 5921 and become 5922, 5923
    /// and 5924. That stops exactly before the explicit ModuleCCR at 5925.
    /// </summary>
    ModuleNACRS1,
    ModuleNACRS2,
    ModuleNACRS3,
    ModuleCCR = 5925,
    ModuleDAD = 5926,
    ModuleSDS = 5927,
    /// <summary>
    /// ModuleCJRR, ModuleCJRRH and ModuleCJRRK follow ModuleSDS at 5927 and become 5928, 5929 and
    /// 5930. That is one below ModuleNACRS0's explicit 5931, so one more implicit member here would
    /// share 5931.
    /// </summary>
    ModuleCJRR,
    ModuleCJRRH,
    ModuleCJRRK,
    ModuleNACRS0 = 5931,

    #endregion

    #region  Clinical

    /// <summary>
    /// The clinical module IDs start at 5950. The NRS members fill 5952-5956, and 5957-5958 are
    /// unused before ModuleCCRS.
    /// </summary>
    ModuleClinical = 5950,
    ModuleVALREFEN = 5951,
    ModuleNRSA = 5952,
    ModuleNRSI = 5953,
    ModuleNRSD = 5954,
    ModuleNRSP = 5955,
    ModuleNRSF = 5956,
    /// <summary>
    /// The twelve CCRS members after ModuleCCRS at 5959 take 5960 to 5971 in the order they are
    /// listed, not in the order of their suffixes. So ModuleCCRS0A is 5960, ModuleCCRS01 is 5965
    /// and ModuleCCRS08 is 5971.
    /// </summary>
    ModuleCCRS = 5959,
    ModuleCCRS0A,
    ModuleCCRS09,
    ModuleCCRS17,
    ModuleCCRS05,
    ModuleCCRS10,
    ModuleCCRS01,
    ModuleCCRS02,
    ModuleCCRS03,
    ModuleCCRS04,
    ModuleCCRS06,
    ModuleCCRS07,
    ModuleCCRS08,
    /// <summary>
    /// ModuleCCRSAD is set to 5975, which leaves 5972-5974 unused after ModuleCCRS08's implicit
    /// 5971.
    /// </summary>
    ModuleCCRSAD = 5975,
    /// <summary>
    /// Implicit from 5975: UP 5976, QA 5977, FA 5978, DC 5979. This ends just below the explicit
    /// ModuleZENVAFEN at 5980. One more member here would duplicate 5980.
    /// </summary>
    ModuleCCRSUP,
    ModuleCCRSQA,
    ModuleCCRSFA,
    ModuleCCRSDC,

    /// <summary>
    /// The ZENVAFEN module and its three related labels take 5980 through 5983.
    /// </summary>
    ModuleZENVAFEN = 5980,
    ModuleZENVAFEN_Register_Date = 5981,
    ModuleZENVAFEN_Problem = 5982,
    ModuleZENVAFEN_HCP_Number = 5983,

    /// <summary>
    /// The MHRS members take 5990 through 5995, and 5996-5999 stay free before ModuleOCAN at 6000.
    /// </summary>
    ModuleMhrs = 5990,
    ModuleMhrsAdmission = 5991,
    ModuleMhrsShortStay = 5992,
    ModuleMhrsQuarterly = 5993,
    ModuleMhrsChange = 5994,
    ModuleMhrsDisch = 5995,
    ModuleOCAN = 6000,
    ModuleOCANC = 6001,
    ModuleOCANS = 6002,
    ModuleOCANF = 6003,
    /// <summary>
    /// The IRRS members count up by one from 6010 to 6017.
    /// </summary>
    ModuleIRRS = 6010,
    ModuleIRRS1 = 6011,
    ModuleIRRS2 = 6012,
    ModuleIRRS3 = 6013,
    ModuleIRRS4 = 6014,
    ModuleIRRS5 = 6015,
    ModuleIRRS6 = 6016,
    ModuleIRRS7 = 6017,

    /// <summary>
    /// ModuleIRRSR jumps to 6024, so 6018-6023 are unused after ModuleIRRS7.
    /// </summary>
    ModuleIRRSR = 6024,

    #endregion

    #endregion

    #region  Historical

    /// <summary>
    /// ModuleHistorical at 7000 is the last of the module IDs. The menu captions that follow start
    /// at 7001.
    /// </summary>
    ModuleHistorical = 7000,

    #endregion

    #region Modules menu (another version's menu captions: cModuleMenuItems)

    /// <summary>
    /// The menu captions run from 7001 to WoundReport at 7054, each one above the previous with no
    /// gaps.
    /// </summary>
    Abstract = 7001,
    Abstracting = 7002,
    AbstractingSummary = 7003,
    Acceptance = 7004,
    Alert = 7005,
    Assessments = 7006,
    BackupRestore = 7007,
    CM = 7008,
    ChartMaintainnce = 7009,
    CleartyRiskForSepsis = 7010,
    Clinical = 7011,
    Combine = 7012,
    Configuration = 7013,
    Configurations = 7014,
    DataAggregation = 7015,
    DataAudit = 7016,
    DataIntergrationServices = 7017,
    EC = 7018,
    FallRiskReport = 7019,
    Flowsheet = 7020,
    General = 7021,
    Historical = 7022,
    History = 7023,
    IRRS = 7024,
    Input = 7025,
    L1 = 7026,
    MHRS = 7027,
    MR = 7028,
    ModelDevelopment = 7029,
    ModelManagement = 7030,
    OCAN = 7031,
    PatientUpdate = 7032,
    PendingFile = 7033,
    PerformReview = 7034,
    PopulationDevelopment = 7035,
    Recapitulation = 7036,
    Reports = 7037,
    RequestorDefinition = 7038,
    ReviewPerformance = 7039,
    SetsMaintenance = 7040,
    SkinCareReport = 7041,
    Split = 7042,
    Summary = 7043,
    Synch = 7044,
    Synopsis = 7045,
    Task = 7046,
    TaskAssignment = 7047,
    TaskDefinition = 7048,
    Update = 7049,
    VALREFEN = 7050,
    ValrefenUpdate = 7051,
    ViewSummary = 7052,
    VisitationQueue = 7053,
    WoundReport = 7054,

    #endregion

    #endregion,
    // Another version's captions that 031's windows, grids and batch groupers show.
    AbsGroupingCompleted1 = 7055,
    /// <summary>
    /// From AbsGroupingCompleted1 at 7055 to the end, every member sets its value explicitly, one
    /// higher than the member before. The block ends at 7300, so the next free number is 7301.
    /// </summary>
    AbsGroupingCompleted2 = 7056,
    GroupingAbstract1 = 7057,
    GroupingAbstract2 = 7058,
    GroupingBatch = 7059,
    NoBatchPeriodRecords = 7060,
    BatchGrouper = 7061,
    BatchGrouping = 7062,
    FinishedProcessing = 7063,
    ProcessingRecord = 7064,
    RecordOf = 7065,
    RecordProcessed = 7066,
    GrouperGroupedLabel1 = 7067,
    GrouperGroupedLabel2 = 7068,
    GrouperGroupingLabel1 = 7069,
    GrouperGroupingLabel2 = 7070,
    GrouperHeader = 7071,
    GrouperStart = 7072,
    /// <summary>
    /// The digits in these member names are only part of the names. Their IDs are 7073 through
    /// 7078.
    /// </summary>
    StrBatchAH5132 = 7073,
    StrBatchAH5133 = 7074,
    StrBatchAH5134 = 7075,
    StrBatchAH5135 = 7076,
    StrBatchAH5136 = 7077,
    StrBatchAH5895 = 7078,
    BatchOf = 7079,
    BatchRecordsGrouped = 7080,
    BatchTotalRecords = 7081,
    GroupingRecords = 7082,
    LoadingRecords = 7083,
    StatusBarClosing1 = 7084,
    StatusBarClosing2 = 7085,
    StatusBarCreated1 = 7086,
    StatusBarCreated2 = 7087,
    StatusBarCreating = 7088,
    StatusBarReady = 7089,
    BatchStatus = 7090,
    EndOfProcess_1 = 7091,
    Of_1 = 7092,
    ProgressBar = 7093,
    RecordsProcessed_1 = 7094,
    ArchivedClinicalVolumeLastLoanedTo = 7095,
    CIHI_Header = 7096,
    CIHI_ID = 7097,
    MenuBoolean = 7098,
    Age = 7099,
    First_Name = 7100,
    Last_Name = 7101,
    MRN = 7102,
    Middle_Name = 7103,
    Sex = 7104,
    Test_Score = 7105,
    StringFLDL = 7106,
    StringFLDO = 7107,
    StringFLDV = 7108,
    StringPLUH6 = 7109,
    StringPrpDesc = 7110,
    StringPrpV = 7111,
    StringPrtV = 7112,
    cihiProcessReport = 7113,
    CorePanelLabel10 = 7114,
    LabFileSelection = 7115,
    ControlData = 7116,
    Controls = 7117,
    DisplayCode = 7118,
    DisplayDescription = 7119,
    /// <summary>
    /// The upper-case claim and visit names take 7120 through 7143, continuing the same sequence.
    /// </summary>
    BILLED_FEE_SCHEDULE = 7120,
    BILLED_VISIT_NUMBER = 7121,
    CLAIM_DESTINATION_TYPE_TAG = 7122,
    CLAIM_EXCHANGE_TYPE_TAG = 7123,
    CLAIM_FORMAT_TAG = 7124,
    CLAIM_PROCESS_FLOW_TAG = 7125,
    CLAIM_SOURCE_TYPE_TAG = 7126,
    CLAIM_STATUS = 7127,
    CLAIM_TYPE = 7128,
    DATE_OF_SERVICE = 7129,
    DEMOGRAPHIC_VISIT_STATUS = 7130,
    DEMOGRAPHIC_VISIT_TYPE_TAG = 7131,
    EDIT_SEQUENCE = 7132,
    EDIT_STATUS = 7133,
    INSURANCE_PROVIDER = 7134,
    PATIENT_ID = 7135,
    PAYOR_ID = 7136,
    PLACE_OF_SERVICE = 7137,
    PRIMARY_VISIT_NUMBER = 7138,
    RECORDS = 7139,
    SENDER_ID = 7140,
    SENT_FEE_SCHEDULE = 7141,
    SERVICE_CODE = 7142,
    USER_ID = 7143,
    /// <summary>
    /// The PurgeOrRecover captions fill 7144-7167. Purge_Recover_CPI_Records sits among them at
    /// 7152.
    /// </summary>
    PurgeOrRecover_CPI1 = 7144,
    PurgeOrRecover_CPICPIRec = 7145,
    PurgeOrRecover_CPIType = 7146,
    PurgeOrRecover_Code_11b = 7147,
    PurgeOrRecover_CpiCPI_Date = 7148,
    PurgeOrRecover_Interpreter_Adj2a = 7149,
    PurgeOrRecover_Remarks_11a = 7150,
    PurgeOrRecover_Time_2b = 7151,
    Purge_Recover_CPI_Records = 7152,
    PurgeOrRecover_CPIPriority_3a = 7153,
    PurgeOrRecover_CapC_Amt2a = 7154,
    PurgeOrRecover_CapL_1a = 7155,
    PurgeOrRecover_CapL_Amt3a = 7156,
    PurgeOrRecover_Code_Comp8a = 7157,
    PurgeOrRecover_CpiName_2a = 7158,
    PurgeOrRecover_Date_1b = 7159,
    PurgeOrRecover_Date_2b = 7160,
    PurgeOrRecover_Date_3b = 7161,
    PurgeOrRecover_DiscountAdj9a = 7162,
    PurgeOrRecover_InterpAdj10a = 7163,
    PurgeOrRecover_Qty_5a = 7164,
    PurgeOrRecover_Silent_Remarks10a = 7165,
    PurgeOrRecover_Total_Cost_7a = 7166,
    PurgeOrRecover_Unit_Cost_6a = 7167,
    Purge_Recover_DAD_Records = 7168,
    /// <summary>
    /// The numeric suffixes on the DEF and IRRS purge captions do not match their IDs.
    /// PurgeRecoverDEF_00086 is 7178 and PurgeRecoverIRRS_00100 is 7201.
    /// </summary>
    PurgeRecoverDEF_00000 = 7169,
    PurgeRecoverDEF_00001 = 7170,
    PurgeRecoverDEF_00003 = 7171,
    PurgeRecoverDEF_00004 = 7172,
    PurgeRecoverDEF_00005 = 7173,
    PurgeRecoverDEF_00006 = 7174,
    PurgeRecoverDEF_00007 = 7175,
    PurgeRecoverDEF_00008 = 7176,
    PurgeRecoverDEF_00009 = 7177,
    PurgeRecoverDEF_00086 = 7178,
    PurgeRecoverIRRS_00000 = 7179,
    PurgeRecoverIRRS_00001 = 7180,
    PurgeRecoverIRRS_00002 = 7181,
    PurgeRecoverIRRS_00003 = 7182,
    PurgeRecoverIRRS_00004 = 7183,
    PurgeRecoverIRRS_00005 = 7184,
    PurgeRecoverIRRS_00006 = 7185,
    PurgeRecoverIRRS_00007 = 7186,
    PurgeRecoverIRRS_00008 = 7187,
    PurgeRecoverIRRS_00009 = 7188,
    PurgeRecoverIRRS_00010 = 7189,
    PurgeRecoverIRRS_00011 = 7190,
    PurgeRecoverIRRS_00012 = 7191,
    PurgeRecoverIRRS_00013 = 7192,
    PurgeRecoverIRRS_00014 = 7193,
    PurgeRecoverIRRS_00015 = 7194,
    PurgeRecoverIRRS_00016 = 7195,
    PurgeRecoverIRRS_00017 = 7196,
    PurgeRecoverIRRS_00018 = 7197,
    PurgeRecoverIRRS_00019 = 7198,
    PurgeRecoverIRRS_00020 = 7199,
    PurgeRecoverIRRS_00021 = 7200,
    PurgeRecoverIRRS_00100 = 7201,
    /// <summary>
    /// The slbl captions take 7202 through 7224.
    /// </summary>
    slblFacilityNumber = 7202,
    slblNACRSAgeCode = 7203,
    slblNACRSArrivalCode = 7204,
    slblNACRSArrivalDate = 7205,
    slblNACRSArrivalModeCode = 7206,
    slblNACRSCoderNumber = 7207,
    slblNACRSDateOfBirth = 7208,
    slblNACRSDelete = 7209,
    slblNACRSDeleteResponsePerson = 7210,
    slblNACRSGender = 7211,
    slblNACRSHeading = 7212,
    slblNACRSID = 7213,
    slblNACRSMaxWaitCode = 7214,
    slblNACRSMaxWaitDate = 7215,
    slblNACRSMaxWaitTime = 7216,
    slblNACRSProvResultCode = 7217,
    slblNACRSStandardFundingCode = 7218,
    slblNACRSUpdateDate = 7219,
    slblNACRSUpdateTime = 7220,
    slblNACRSVisitID = 7221,
    slblNACRSVisitQualifiers = 7222,
    slblNACRSVisitType = 7223,
    slblNACRSWaitingRoomCode = 7224,
    AE_c = 7225,
    Case_ID = 7226,
    CodingToo = 7227,
    Date_Created = 7228,
    Date_Deleted = 7229,
    Date_Updated = 7230,
    Deleted_By = 7231,
    Deleted_Visit_Headers = 7232,
    Edit_p = 7233,
    ICD = 7234,
    IndtValue = 7235,
    LocalCode_c = 7236,
    Queries = 7237,
    UpdatedBy = 7238,
    VisDt_c = 7239,
    VisInc_c = 7240,
    Y2K_p = 7241,
    Header = 7242,
    WinRecsReportManagerQueryName = 7243,
    /// <summary>
    /// The singular request labels are 7244 to 7246 and count up by one like the rest of the tail.
    /// </summary>
    RequestDateLabel_Singular = 7244,
    RequesterLabel_Singular = 7245,
    RequesterTypeLabel_Singular = 7246,
    ZENVAFENCentre = 7247,
    ComplexContinuingRecord = 7248,
    sProgram = 7249,
    slPREVIEWABSTRACTINGCCMR = 7250,
    StringResourceLabelACMP = 7251,
    StringResourceLabelCCE = 7252,
    StringResourceLabelCDI = 7253,
    StringResourceLabelChartMaint = 7254,
    StringResourceLabelCriteria = 7255,
    StringResourceLabelDA = 7256,
    StringResourceLabelDeletedEncounters = 7257,
    StringResourceLabelDeletedSummaryDetails = 7258,
    StringResourceLabelDisclosedPatients = 7259,
    StringResourceLabelInterimPlan = 7260,
    StringResourceLabelOAS = 7261,
    StringResourceLabelPSR = 7262,
    StringResourceLabelRecs = 7263,
    StringResourceLabelSTPI = 7264,
    StringResourceLabelTimelineEditor = 7265,
    StringResourceLabelViewPSRDetails = 7266,
    RunTime = 7267,
    InterchangeIn = 7268,
    CounterCode = 7269,
    CounterID = 7270,
    FirstName = 7271,
    IRRSType = 7272,
    LastName = 7273,
    SpecimenID = 7274,
    Visit = 7275,
    /// <summary>
    /// The HDG heading captions take 7276 through 7281.
    /// </summary>
    HDG_DOCUMENTED = 7276,
    HDG_ENCOUNTERTYPE = 7277,
    HDG_ENCTR = 7278,
    HDG_TITLE = 7279,
    HDG_VISIT = 7280,
    HDG_VISIT_DATE = 7281,
    NO_RESULTS_FOUND = 7282,
    Archived = 7283,
    Assmt_Date = 7284,
    Assmt_Pattern_Name = 7285,
    Assmt_Type = 7286,
    Curnt = 7287,
    Encounter_No = 7288,
    Form_No = 7289,
    Submitted = 7290,
    Vers_No = 7291,
    /// <summary>
    /// The Common captions fill 7292 to 7300.
    /// </summary>
    CommonAssessment = 7292,
    CommonClinician = 7293,
    CommonDate = 7294,
    CommonEncounter = 7295,
    CommonExported = 7296,
    CommonReason = 7297,
    CommonSubmitted = 7298,
    CommonTime = 7299,
    /// <summary>
    /// CommonType at 7300 is the highest value in the enum and its last member, with no trailing
    /// comma.
    /// </summary>
    CommonType = 7300
}
