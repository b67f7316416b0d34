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
    /// Each value is an ID for a row in the text table, not an ordinal. Renumbering or reordering
    /// explicit members breaks every lookup of stored text.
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
    /// The jump from 5015 to 5050 leaves 5016-5049 unassigned. New global labels can go there
    /// without shifting existing IDs.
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
    /// 5088-5090 are unused here. This block resumes at 5091.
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
    /// 5114-5127 are skipped before this group.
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
        /// 5202-5208 are unused. This member is explicit, so the gap does not shift later values.
        /// </summary>
        LookUpLanguageIRRS = 5209,
    LookUpLanguage = 5210,
    InterfaceOut = 5211,
    LookUpRehabClientGroup = 5212,
    LookUpDiagnosisVALREFEN = 5213,
    LookUpInterventionVALREFEN = 5214,
    LookUpEDInterventionValueSet = 5215,
    LookUpICDDSMFiveMHRS = 5216,

    LookUpDiagnosisED = 5217,

    #endregion

    #region Search Options

    // search panel
    EnterSearchValue = 5301,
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
    /// Takes the next value after ChartAncestry, so it is 5345. Inserting a member above it would
    /// change this ID and break the match with the stored text row.
    /// </summary>
    NoReportSelected,

    #endregion

    #region Main Menu Items

    // main menu items
    OpenNotes = 5346,
    MatchFoundTopCount,
    /// <summary>
    /// Two members share this line but still get separate consecutive values, 5348 and 5349.
    /// </summary>
    RegionalLink, HospitalLink,
    VisitInformation,

    #endregion

    #region Single Word Prompts

    /// <summary>
    /// 5351 is the next free value after VisitInformation at 5350. Lowering it or adding a member
    /// before it would collide.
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
    /// Implicit, so it is 5606. The next explicit value jumps to 5611.
    /// </summary>
    DeficiencyCompleteAll,
    Count = 5611,
    Code = 5612,

    #endregion

    #region Volume Labels

    VolumeNumber = 5650,
    PermanentLocation = 5651,
    CurrentLocation = 5652,
    VolumeType = 5653,
    Digital = 5654,

    #endregion

    #region Chart Labels

    TransactionType = 5660,
    TransactionLocation = 5661,
    DateFrom = 5662,
    DateTo = 5663,

    #endregion

    #region Module Modes

    IdleMode = 5895,
    NewMode = 5896,
    ReadMode = 5897,
    EditMode = 5898,

    #endregion

    #region Modules

    #region  Idle Module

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
    /// ModuleNACRS1 to ModuleNACRS3 are implicit, giving 5922, 5923 and 5924. That makes the
    /// explicit 5925 on ModuleCCR the next consecutive value.
    /// </summary>
    ModuleNACRS1,
    ModuleNACRS2,
    ModuleNACRS3,
    ModuleCCR = 5925,
    ModuleDAD = 5926,
    ModuleSDS = 5927,
    /// <summary>
    /// Implicit after ModuleSDS: ModuleCJRR 5928, ModuleCJRRH 5929, ModuleCJRRK 5930. ModuleNACRS0
    /// is then set to 5931 to continue the run.
    /// </summary>
    ModuleCJRR,
    ModuleCJRRH,
    ModuleCJRRK,
    ModuleNACRS0 = 5931,

    #endregion

    #region  Clinical

    ModuleClinical = 5950,
    ModuleVALREFEN = 5951,
    ModuleNRSA = 5952,
    ModuleNRSI = 5953,
    ModuleNRSD = 5954,
    ModuleNRSP = 5955,
    ModuleNRSF = 5956,
    ModuleCCRS = 5959,
    /// <summary>
    /// Twelve implicit members follow 5959, so ModuleCCRS0A is 5960 through ModuleCCRS08 at 5971.
    /// Adding one here would push into the explicit 5975 block only after four more.
    /// </summary>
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
    ModuleCCRSAD = 5975,
    /// <summary>
    /// Implicit from 5975: UP 5976, QA 5977, FA 5978, DC 5979. This ends just below the explicit
    /// ModuleZENVAFEN at 5980. One more member here would duplicate 5980.
    /// </summary>
    ModuleCCRSUP,
    ModuleCCRSQA,
    ModuleCCRSFA,
    ModuleCCRSDC,

    ModuleZENVAFEN = 5980,
    ModuleZENVAFEN_Register_Date = 5981,
    ModuleZENVAFEN_Problem = 5982,
    ModuleZENVAFEN_HCP_Number = 5983,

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
    ModuleIRRS = 6010,
    ModuleIRRS1 = 6011,
    ModuleIRRS2 = 6012,
    ModuleIRRS3 = 6013,
    ModuleIRRS4 = 6014,
    ModuleIRRS5 = 6015,
    ModuleIRRS6 = 6016,
    ModuleIRRS7 = 6017,

    ModuleIRRSR = 6024,

    #endregion

    #endregion

    #region  Historical

    /// <summary>
    /// 7000 sits well above the module IDs, so it does not clash with any of them.
    /// </summary>
    ModuleHistorical = 7000,

    #endregion

    #region Modules menu (another version's menu captions: cModuleMenuItems)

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

    #endregion
}
