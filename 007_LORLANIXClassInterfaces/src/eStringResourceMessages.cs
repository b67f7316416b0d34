/*
 * Gives each user-facing message a fixed ID from 15001 upward, with every value set explicitly.
 * The messages are grouped by the action that shows them: help and viewer problems, record
 * actions, chart merge, chart number change, relocate, unmerge, chart management, report files and
 * lock clearing. The merge, change, relocate and unmerge groups start at 15021, 15041, 15061 and
 * 15081. Numbers after the shorter groups stay unused, for example 15034-15040 after
 * MergeTargetLocked.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// <list type="bullet">
/// <item>IDs, Messages for StringResource</item>
/// <item>Stored in StringResource table</item>
/// <item>Ranges: 15001 - 24999</item>
/// </list>
/// </summary>

public enum eStringResourceMessages
{
    WebSiteProblem = 15001,
    UserGuideProblem = 15002,
    PDFViewerProblem = 15003,

    RecordDeleteLink = 15004,
    ProfileSuccess = 15005,
    CloneSuccess = 15006,
    FileCreateAlreadyNo = 15007,
    ReSetFileStatusConfirm = 15008,
    CorrectionNoFile = 15009,
    RecoverConfirm = 15010,
    PurgeConfirm = 15011,
    PurgeRecoverNoRecord = 15012,
    BatchGroupBadDate = 15013,
    BatchGroupMissingFields = 15014,
    CreateFileErrorsConfirm = 15015,
    CancelChangesConfirm = 15016,
    CancelAllChangesConfirm = 15017,
    SaveChangesConfirm = 15018,
    FolioProblem = 15019,
    FolioNoConfig = 15020,

    MergeNoSource = 15021,
    MergeNoTarget = 15022,
    MergeSameCharts = 15023,
    MergeSourceMerged = 15024,
    MergeTargetMerged = 15025,
    MergeInvalidHospital = 15026,
    MergeDuplicateEntry = 15027,
    MergeReviewRecordsConfirm = 15028,
    MergeConfirm = 15029,
    MergeSuccess = 15030,
    MergeFail = 15031,
    MergeSourceLocked = 15032,
    MergeTargetLocked = 15033,

    /// <summary>
    /// The change messages end at 15050 and the relocate messages start at 15061 without a blank
    /// line, so 15051-15060 are unused.
    /// </summary>
    ChangeNoSource = 15041,
    ChangeHasTarget = 15042,
    ChangeHasMerge = 15043,
    ChangeInvalidHospital = 15044,
    ChangeDuplicateEntry = 15045,
    ChangeReviewRecordConfirm = 15046,
    ChangeConfirm = 15047,
    ChangeSuccess = 15048,
    ChangeFail = 15049,
    ChangeHasLocked = 15050,
    RelocateNoSource = 15061,
    RelocateNoTarget = 15062,
    RelocateSameCharts = 15063,
    RelocateAlreadyRelocate = 15064,
    RelocateHasMerge = 15065,
    RelocateNoVisits = 15066,
    RelocateInvalidHospital = 15067,
    RelocateDuplicateEntry = 15068,
    RelocateReviewRecordConfirm = 15069,
    RelocateConfirm = 15070,
    RelocateSuccess = 15071,
    RelocateFail = 15072,
    RelocateSourceLocked = 15073,
    RelocateTargetLocked = 15074,

    /// <summary>
    /// Unmerge starts at 15081, after relocate ends at 15074.
    /// </summary>
    UnMergeNoMergeChart = 15081,
    UnMergeNoSource = 15082,
    UnMergeNoTarget = 15083,
    UnMergeAlreadyProcess = 15084,
    UnMergeHasFileCreate = 15085,
    UnMergeInvalidHospital = 15086,
    UnMergeConfirm = 15087,
    UnMergeSuccess = 15088,
    UnMergeFail = 15089,
    UnMergeReIssueChartNumber = 15090,

    ChartManageClinicVisits = 15099,
    ChartManageNoUserAccess = 15100,
    DeleteReportConfirm = 15101,
    CreateNewChartConfirm = 15102,
    ChartDuplicated = 15103,
    HealthNumberDuplicated = 15104,
    PatientNameDuplicated = 15105,
    ChartHasAncestry = 15106,

    ReportFileProblem = 15107,
    ConfirmFileReSet = 15108,
    FileResetComplete = 15109,

    /// <summary>
    /// 15110 is skipped before the CPI lock messages.
    /// </summary>
    ClearCPILockWarning = 15111,
    ClearCPILockSuccess = 15112,
    ClearCPILockFail = 15113,

    ClearRecordLockWarningt = 15114,
    ClearRecordLockConfirm = 15115,
    ClearRecordLockSucceed = 15116,
    ClearRecordLockFail = 15117,

    NoReportEmailList = 15120,
    NoReportPrinter = 15121,
    /// <summary>
    /// MergeHL7InsufficientInfo jumps to 15200. The members after it count up by one from 15201 to
    /// TargetChartMergeInvalid at 15208.
    /// </summary>
    MergeHL7InsufficientInfo = 15200,
    // Another version's messages that 031's record actions show.
    AUTOCODE_SUCCESS = 15201,
    CanNotReSetFileCreate = 15202,
    CanNotSetFileCorrect = 15203,
    RecordPendingDeletion = 15204,
    RecordNoDeletePending = 15205,
    RecordNotFound = 15206,
    ECE_ENHHNCEDCLIENTERROR = 15207,
    TargetChartMergeInvalid = 15208

}
