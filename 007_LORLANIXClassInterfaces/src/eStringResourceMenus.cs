/*
 * Assigns fixed integer IDs to the captions of the main menu, the context menu, tools, options and
 * a few single view entries. Every member sets its value explicitly except the last option member.
 * All values fall between 1001 and 1105, and no member uses the 14001-14999 range given in the
 * summary.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// <list type="bullet">
/// <item>IDs, Menus label for StringResource</item>
/// <item>Stored in StringResource table</item>
/// <item>Ranges: 1001 - 4999 &amp; 14001 - 14999</item>
/// </list>
/// </summary>

public enum eStringResourceMenus
{
    #region Main Menu

    File = 1001,
    ViewModuleMenu = 1002,
    RecentRecords = 1003,
    Exit = 1004,

    Who = 1005,
    LogOff = 1006,
    Modules = 1007,

    Actions = 1008,
    Find = 1009,
    New = 1010,
    Edit = 1011,
    Save = 1012,
    Cancel = 1013,
    Delete = 1014,
    Verify = 1015,
    Reports = 1016,

    Tools = 1017,
    Options = 1018,
    Maintenance = 1019,

    Help = 1020,
    UserGuide = 1021,
    DownloadPDF = 1022,
    LicenceAgreement = 1023,
    About = 1024,
    Contact = 1025,

    #endregion

    #region ContextMenu

    /// <summary>
    /// The context menu IDs carry on from Contact at 1025 without a gap and run to
    /// ChangeNACRSCLevel3 at 1060.
    /// </summary>
    View = 1026,
    ViewRecordInfo = 1027,
    ViewMessageList = 1028,
    ViewVisitHistory = 1029,
    ViewVolumeList = 1030,
    ViewChartActivity = 1031,
    ViewChartLocation = 1032,
    ViewRecordHistory = 1033,
    ViewGroupFieldList = 1034,
    ViewGrouper = 1035,

    Font = 1036,
    Font8 = 1037,
    Font10 = 1038,
    Font12 = 1039,
    Font14 = 1040,

    ViewFieldAudit = 1041,
    ViewInterchangeHistory = 1042,
    ViewFileCreateHistory = 1043,
    ViewPDF = 1044,
    ViewChartList = 1045,

    AbstractAutoCode = 1046,

    ProfileRecord = 1047,
    CloneRecord = 1048,

    FileSettings = 1049,
    ReSetFileStatus = 1050,
    SetCorrectionPending = 1051,

    PatientRosterVALREFEN = 1052,
    PatientRosterMDS = 1053,
    PatientRosterMHRS = 1054,

    ViewAssessLink = 1055,
    ChangeAssessType = 1056,
    ViewFieldDefinition = 1057,
    ChangeAssessLink = 1058,
    ChangeNACRSClinkcLite = 1059,
    ChangeNACRSCLevel3 = 1060,
    #endregion

    #region Tools

    /// <summary>
    /// The tools take 1061 through 1071. The options then restart at 1081, so 1072-1080 are unused.
    /// </summary>
    ToolFileManagement = 1061,
    ToolBatchGrouper = 1062,
    ToolBatchInterface = 1063,
    ToolPurgeRecover = 1064,
    ToolEditsManagement = 1065,
    ToolAbstractProfile = 1066,
    ToolDatabaseUpdate = 1067,
    ToolSchedule = 1068,
    ToolViewPermission = 1069,
    ToolHDIU = 1070,
        ToolWinRecsPatch = 1071,

    #endregion

    #region Option

    Preferences = 1081,
    SelectHospitalLink = 1082,
    AutoValidate = 1083,
    EditMessage = 1084,
    AutoSearch = 1085,    
    /// <summary>
    /// 1086 and 1088 are skipped. ShowRegionData is 1089, and the implicit SuppressRegionData after
    /// it becomes 1090.
    /// </summary>
    ShowMultipleUserList = 1087,
    ShowRegionData = 1089,
    SuppressRegionData,
    #endregion

    #region Cancer Reg

    /// <summary>
    /// ViewCancerRegistion starts at 1101. The deficiency and request views continue from it as
    /// 1102 through 1105.
    /// </summary>
    ViewCancerRegistion = 1101,

    #endregion

    #region Deficiency Menus

    ViewChartDeficiency = 1102,
    ViewDeficiencyHistory = 1103,
    ViewDeficiencyDetailList = 1104,

    #endregion

    #region Request

    ViewRequestHistory = 1105,

    #endregion
}
