/*
 * Gives each caption member a hand-set number in separate ranges: 1 to 6, 11 to 12, 21, 41, then
 * 111 to 139. A new member needs a number not already taken, because a duplicate value still
 * compiles and leaves two names sharing one number.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eStringResourceCaptions {
        /// <summary>
        /// The member name matches the namespace name, so inside this namespace a bare LORLANIX can
        /// be ambiguous. Qualifying it as eStringResourceCaptions.LORLANIX avoids that.
        /// </summary>
        LORLANIX = 1,
        ProductName = 2,
        Version = 3,
        Environment = 4,
        Build = 5,
        User = 6,
        /// <summary>
        /// Values 7 to 10 have no member, so casting 8 to this type gives an unnamed value.
        /// </summary>
        RecordSearch = 11,
        SearchResults = 12,
        ToolBatchInterface = 21,
        OptionControlFile = 41,
        /// <summary>
        /// From here each member is one higher than the last, running 111 to 139 without gaps.
        /// </summary>
        PatientVisitHistory = 111,
        EditReport = 112,
        AddNewReport = 113,
        ReportManager = 114,
        WinRecsModuleMenu = 115,
        MessageList = 116,
        RecordInformationElements = 117,
        ChartInformation = 118,
        VisitHistory = 119,
        RequestHistory = 120,
        Grouper = 121,
        FieldAudit = 122,
        RecordUpdateHistory = 123,
        InterfaceUpdateHistory = 124,
        FileCreateHistory = 125,
        DeficiencyHistory = 126,
        PatientRosterSearchVALREFEN = 127,
        PatientRosterSearchMDS = 128,
        PatientRosterSearchMHRS = 129,
        DeficiencyComplete = 130,
        DeficiencyList = 131,
        UserLogInTrack = 132,
        EditsManagementTool = 133,
        ChartVolume = 134,
        ChartActivity = 135,
        ZENVAFENRegistion = 136,
        AssessmentLink = 137,
        FieldDefinition = 138,
        SetViewPermission = 139

    }
}
