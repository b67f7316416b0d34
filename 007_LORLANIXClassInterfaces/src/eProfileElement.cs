namespace LORLANIX.ClassInterfaces {
    /// <summary>
    /// Each member carries its settings key in StringValue, and the key text, not the member name,
    /// is what identifies the setting. Renaming a member leaves its key unchanged, while editing
    /// the attribute text changes which setting it names.
    /// </summary>
    public enum eProfileElement {
        [StringValue("EMTGrouperDAD")]
        EMTGrouperDAD,
        [StringValue("EMTGrouperSDS")]
        EMTGrouperSDS,
        [StringValue("EMTGrouperNACRS")]
        EMTGrouperNACRS,
        [StringValue("EMTNotesDAD")]
        EMTNotesDAD,
        [StringValue("EMTNotesSDS")]
        EMTNotesSDS,
        [StringValue("EMTNotesNACRS")]
        EMTNotesNACRS,
        [StringValue("CanHIG")]
        CanHIG,
        [StringValue("CanCACSON")]
        CanCACSON,
        [StringValue("FirstPasswordAccess")]
        FirstPasswordAccess,
        [StringValue("PasswordMinimumSize")]
        PasswordMinimumSize,
        [StringValue("PasswordStartAlpha")]
        PasswordStartAlpha,
        [StringValue("PasswordSpecialCharacter")]
        PasswordSpecialCharacter,
        [StringValue("PasswordNumericCharacter")]
        PasswordNumericCharacter,
        [StringValue("PasswordAlphaCharacter")]
        PasswordAlphaCharacter,
        [StringValue("PasswordLowerCase")]
        PasswordLowerCase,
        [StringValue("PasswordUpperCase")]
        PasswordUpperCase,
        [StringValue("PasswordSamePrevious")]
        PasswordSamePrevious,
        [StringValue("PasswordSameUserName")]
        PasswordSameUserName,
        [StringValue("PasswordSameFirstName")]
        PasswordSameFirstName,
        [StringValue("PasswordSameLastName")]
        PasswordSameLastName,
        [StringValue("FolioICD")]
        FolioICD,
        [StringValue("FolioCCI")]
        FolioCCI,
        [StringValue("ThreeM_CMD_DAD")]
        ThreeM_CMD_DAD,
        [StringValue("ThreeM_PAY_DAD")]
        ThreeM_PAY_DAD,
        [StringValue("ThreeM_CMD_SDS")]
        ThreeM_CMD_SDS,
        [StringValue("ThreeM_PAY_SDS")]
        ThreeM_PAY_SDS,
        [StringValue("ThreeM_CMD_NACRS")]
        ThreeM_CMD_NACRS,
        [StringValue("ThreeM_PAY_NACRS")]
        ThreeM_PAY_NACRS,
        [StringValue("ThreeM_EncNo")]
        ThreeM_EncNo,
        [StringValue("ThreeM_AltEncNo")]
        ThreeM_AltEncNo,
        [StringValue("ThreeM_Overwrite")]
        ThreeM_Overwrite,
        [StringValue("ThreeM_System")]
        ThreeM_System,
        /// <summary>
        /// The key starts with a lower-case letter while the member starts with an upper-case one.
        /// A key lookup that compares case-sensitively has to use the lower-case text.
        /// </summary>
        [StringValue("codeSmartFile")]
        CodeSmartFile,
        [StringValue("CIHIYear")]
        CIHIYear,
        [StringValue("CIHIPeriod")]
        CIHIPeriod,
        [StringValue("ShowRegionData")]
        ShowRegionData,
        /// <summary>
        /// The member name and the key differ here, with AutoSearch stored under "ShowQuickSearch".
        /// Searching the code for either name alone misses the other.
        /// </summary>
        [StringValue("ShowQuickSearch")]
        AutoSearch,
        [StringValue("ShowOccStatus")]
        ShowOccStatus,
        [StringValue("AutoValidate")]
        AutoValidate,
        /// <summary>
        /// EditMessage maps to the key "ShowEditsMessage".
        /// </summary>
        [StringValue("ShowEditsMessage")]
        EditMessage,
        [StringValue("DefaultModuleID")]
        DefaultModuleID,
        [StringValue("ModuleCreateBehaviour")]
        ModuleCreateBehaviour,
        /// <summary>
        /// ViewDeleteRecord maps to the key "ViewDeleteFlagRecord".
        /// </summary>
        [StringValue("ViewDeleteFlagRecord")]
        ViewDeleteRecord,
        [StringValue("FieldDisableBehaviour")]
        FieldDisableBehaviour,
        [StringValue("LanguageCode")]
        LanguageCode,
        [StringValue("DateFormat")]
        DateFormat,
        [StringValue("FontSize")]
        FontSize,
        [StringValue("BoldGrid")]
        BoldGrid,
        [StringValue("SetCorrect")]
        SetCorrect,
        [StringValue("SetCorrectVALREFEN")]
        SetCorrectVALREFEN,
        [StringValue("SetCorrectCCRS")]
        SetCorrectCCRS,
        [StringValue("SetCorrectMHRS")]
        SetCorrectMHRS,
        [StringValue("ViewLogInUsers")]
        ViewLogInUsers,
        [StringValue("GrouperDataOnServer")]
        GrouperDataOnServer,
        [StringValue("AccessUserProfile")]
        AccessUserProfile,
        [StringValue("AccessControlFileMaintenance")]
        AccessControlFileMaintenance,
        [StringValue("AccessRegionalProfile")]
        AccessRegionalProfile,
        [StringValue("AccessHospitalProfile")]
        AccessHospitalProfile,
        [StringValue("AccessInstitutionProfile")]
        AccessInstitutionProfile,
        [StringValue("AccessFileCreate")]
        AccessFileCreate,
        [StringValue("AccessBatchGrouper")]
        AccessBatchGrouper,
        [StringValue("AccessBatchInterface")]
        AccessBatchInterface,
        /// <summary>
        /// The member says Recover but the key says Undelete. Both refer to this single setting.
        /// </summary>
        [StringValue("AccessPurgeUndelete")]
        AccessPurgeRecover,
        [StringValue("AccessEditsEngine")]
        AccessEditsEngine,
        [StringValue("AccessAbstractProfile")]
        AccessAbstractProfile,
        [StringValue("AccessDatabaseUpdate")]
        AccessDatabaseUpdate,
        [StringValue("AccessWinRecsPatchWRP")]
        AccessWinRecsPatchWRP,
        [StringValue("AccessLookUpMaintenance")]
        AccessLookUpMaintenance,
        [StringValue("AccessProviderMaintenance")]
        AccessProviderMaintenance,
        [StringValue("AccessProjectMaintenance")]
        AccessProjectMaintenance,
        [StringValue("AccessAutoBatchMaintenance")]
        AccessAutoBatchMaintenance,
        [StringValue("AccessUpdateHistory")]
        AccessUpdateHistory,
        [StringValue("ModifyCharts")]
        ModifyCharts,
        [StringValue("CanClearCPILock")]
        CanClearCPILock,
        [StringValue("SensitivityLevel")]
        SensitivityLevel,
        [StringValue("RecordProfileDAD")]
        RecordProfileDAD,
        [StringValue("RecordCloneDAD")]
        RecordCloneDAD,
        [StringValue("ShowCompleteDAD")]
        ShowCompleteDAD,
        [StringValue("EditHistoricalDAD")]
        EditHistoricalDAD,
        /// <summary>
        /// The CanResetSubmission members map to the shorter "CanReSet..." keys, which have a
        /// capital S in the middle.
        /// </summary>
        [StringValue("CanReSetDAD")]
        CanResetSubmissionDAD,
        [StringValue("RecordProfileSDS")]
        RecordProfileSDS,
        [StringValue("RecordCloneSDS")]
        RecordCloneSDS,
        [StringValue("ShowCompleteSDS")]
        ShowCompleteSDS,
        [StringValue("EditHistoricalSDS")]
        EditHistoricalSDS,
        [StringValue("CanReSetSDS")]
        CanResetSubmissionSDS,
        [StringValue("RecordProfileNACRS")]
        RecordProfileNACRS,
        [StringValue("RecordCloneNACRS")]
        RecordCloneNACRS,
        /// <summary>
        /// Unlike the other CanReSet keys, the NACRS one ends in "A" rather than the module name. A
        /// key built from a prefix plus the module name would therefore not match this entry.
        /// </summary>
        [StringValue("CanReSetA")]
        CanResetSubmissionNACRS,
        [StringValue("ShowCompleteNACRS")]
        ShowCompleteNACRS,
        [StringValue("EditHistoricalNACRS")]
        EditHistoricalNACRS,
        /// <summary>
        /// The key carries an NFI_ prefix, and the module name does not appear in it.
        /// </summary>
        [StringValue("NFI_ReportingLevelCode")]
        ReportingLevelCodeNACRS,
        [StringValue("CanReSetCJRR")]
        CanResetSubmissionCJRR,
        [StringValue("ShowCompleteCJRR")]
        ShowCompleteCJRR,
        [StringValue("EditHistoricalCJRR")]
        EditHistoricalCJRR,
        /// <summary>
        /// PromptLoc and PromptDef are shortened forms of their keys, "PromptLocator" and
        /// "PromptDeficiency".
        /// </summary>
        [StringValue("PromptLocator")]
        PromptLoc,
        [StringValue("PromptDeficiency")]
        PromptDef,
        [StringValue("ShowCompleteZENVAFEN")]
        ShowCompleteZENVAFEN,
        [StringValue("EditHistoricalZENVAFEN")]
        EditHistoricalZENVAFEN,
        [StringValue("SelectQueue")]
        SelectQueue,
        [StringValue("ShowCompleteVALREFEN")]
        ShowCompleteVALREFEN,
        [StringValue("EditHistoricalVALREFEN")]
        EditHistoricalVALREFEN,
        [StringValue("CanReSetVALREFEN")]
        CanResetSubmissionVALREFEN,
        [StringValue("ShowCompleteCCRS")]
        ShowCompleteCCRS,
        [StringValue("EditHistoricalCCRS")]
        EditHistoricalCCRS,
        [StringValue("CanReSetCCRS")]
        CanResetSubmissionCCRS,
        [StringValue("EditSubmitIRRS")]
        EditSubmitIRRS,
        [StringValue("ViewServiceIRRS")]
        ViewServiceIRRS,
        [StringValue("ShowCompleteIRRS")]
        ShowCompleteIRRS,
        [StringValue("EditHistoricalIRRS")]
        EditHistoricalIRRS,
        [StringValue("CanReSetIRRS")]
        CanResetSubmissionIRRS,
        [StringValue("ShowCompleteMHRS")]
        ShowCompleteMHRS,
        [StringValue("EditHistoricalMHRS")]
        EditHistoricalMHRS,
        [StringValue("CanReSetMHRS")]
        CanResetSubmissionMHRS,
        [StringValue("ShowCompleteOCAN")]
        ShowCompleteOCAN,
        [StringValue("EditHistoricalOCAN")]
        EditHistoricalOCAN,
        [StringValue("CanReSetOCAN")]
        CanResetSubmissionOCAN,
        [StringValue("ReportExportFolder")]
        ReportExportFolder,
        [StringValue("ReportExportFolderCPI")]
        ReportExportFolderCPI,
        [StringValue("ReportExportFolderVH")]
        ReportExportFolderVH,
        [StringValue("ReportExportFolderDEF")]
        ReportExportFolderDEF,
        [StringValue("ReportExportFolderLOC")]
        ReportExportFolderLOC,
        [StringValue("ReportExportFolderROI")]
        ReportExportFolderROI,
        [StringValue("ReportExportFolderDAD")]
        ReportExportFolderDAD,
        [StringValue("ReportExportFolderSDS")]
        ReportExportFolderSDS,
        [StringValue("ReportExportFolderNACRS")]
        ReportExportFolderNACRS,
        [StringValue("ReportExportFolderVALREFEN")]
        ReportExportFolderVALREFEN,
        [StringValue("ReportExportFolderCCRS")]
        ReportExportFolderCCRS,
        [StringValue("ReportExportFolderMHRS")]
        ReportExportFolderMHRS,
        [StringValue("ReportExportFolderZENVAFEN")]
        ReportExportFolderZENVAFEN,
        [StringValue("ReportExportFolderOCAN")]
        ReportExportFolderOCAN,
        [StringValue("ReportExportFolderIRRS")]
        ReportExportFolderIRRS,
        [StringValue("ReportExportFolderCJRR")]
        ReportExportFolderCJRR,
        [StringValue("AccessScheduler")]
        AccessScheduler,
        [StringValue("AccessHDIU")]
        AccessHDIU,
        [StringValue("ClearRecordLock")]
        ClearRecordLock,
        [StringValue("ShowReportScreen")]
        ShowReportScreen,
        [StringValue("ProvinceNumber")]
        ProvinceNumber,
        [StringValue("ChartMask")]
        ChartMask,
        [StringValue("FixChartLength")]
        FixChartLength,
        [StringValue("ReportPath")]
        ReportPath,
        [StringValue("LockDownDate")]
        LockDownDate,
        [StringValue("TopSearchRecordCount")]
        TopSearchRecordCount,
        [StringValue("PaediatricAge")]
        PaediatricAge,
        [StringValue("EnableSearchAudit")]
        EnableSearchAudit,
        [StringValue("FilterNonAbstract")]
        FilterNonAbstract,
        [StringValue("EnableReportAudit")]
        EnableReportAudit,
        [StringValue("StoreOptimizeData")]
        StoreOptimizeData,
        [StringValue("KeepAuditBI")]
        KeepAuditBI,
        [StringValue("KeepAuditHL7")]
        KeepAuditHL7,
        [StringValue("PrivacyMessage")]
        PrivacyMessage,
        [StringValue("ShowDiagVisitHistory")]
        ShowDiagVisitHistory,
        [StringValue("PromptDeleteReason")]
        PromptDeleteReason,
        [StringValue("ClearDisabledVerify")]
        ClearDisabledVerify,
        [StringValue("NoDefaultDischDAD")]
        NoDefaultDischDAD,
        [StringValue("InterventionCopy")]
        InterventionCopy,
        [StringValue("AutoProject12")]
        AutoProject12,
        [StringValue("UseWorkSheetCJRR")]
        UseWorkSheetCJRR,
        [StringValue("UseWorkSheet")]
        UseWorkSheet,
        [StringValue("UseMentalHealth")]
        UseMentalHealth,
        [StringValue("AutoGenEncounterNum")]
        AutoGenEncounterNum,
        [StringValue("StartEncounterNumber")]
        StartEncounterNumber,
        /// <summary>
        /// SubmitFilePathCIHI maps to the key "CIHIDirectory".
        /// </summary>
        [StringValue("CIHIDirectory")]
        SubmitFilePathCIHI,
        [StringValue("RBillingDirectory")]
        RBillingDirectory,
        [StringValue("CostPerRIW")]
        CostPerRIW,
        /// <summary>
        /// BOP_Text and BOP_State come in numbered pairs from 1 to 19, with each Text sitting just
        /// before the State of the same number. Adding a pair means adding both the member and its
        /// key.
        /// </summary>
        [StringValue("BOP_Text1")]
        BOP_Text1,
        [StringValue("BOP_State1")]
        BOP_State1,
        [StringValue("BOP_Text2")]
        BOP_Text2,
        [StringValue("BOP_State2")]
        BOP_State2,
        [StringValue("BOP_Text3")]
        BOP_Text3,
        [StringValue("BOP_State3")]
        BOP_State3,
        [StringValue("BOP_Text4")]
        BOP_Text4,
        [StringValue("BOP_State4")]
        BOP_State4,
        [StringValue("BOP_Text5")]
        BOP_Text5,
        [StringValue("BOP_State5")]
        BOP_State5,
        [StringValue("BOP_Text6")]
        BOP_Text6,
        [StringValue("BOP_State6")]
        BOP_State6,
        [StringValue("BOP_Text7")]
        BOP_Text7,
        [StringValue("BOP_State7")]
        BOP_State7,
        [StringValue("BOP_Text8")]
        BOP_Text8,
        [StringValue("BOP_State8")]
        BOP_State8,
        [StringValue("BOP_Text9")]
        BOP_Text9,
        [StringValue("BOP_State9")]
        BOP_State9,
        [StringValue("BOP_Text10")]
        BOP_Text10,
        [StringValue("BOP_State10")]
        BOP_State10,
        [StringValue("BOP_Text11")]
        BOP_Text11,
        [StringValue("BOP_State11")]
        BOP_State11,
        [StringValue("BOP_Text12")]
        BOP_Text12,
        [StringValue("BOP_State12")]
        BOP_State12,
        [StringValue("BOP_Text13")]
        BOP_Text13,
        [StringValue("BOP_State13")]
        BOP_State13,
        [StringValue("BOP_Text14")]
        BOP_Text14,
        [StringValue("BOP_State14")]
        BOP_State14,
        [StringValue("BOP_Text15")]
        BOP_Text15,
        [StringValue("BOP_State15")]
        BOP_State15,
        [StringValue("BOP_Text16")]
        BOP_Text16,
        [StringValue("BOP_State16")]
        BOP_State16,
        [StringValue("BOP_Text17")]
        BOP_Text17,
        [StringValue("BOP_State17")]
        BOP_State17,
        [StringValue("BOP_Text18")]
        BOP_Text18,
        [StringValue("BOP_State18")]
        BOP_State18,
        [StringValue("BOP_Text19")]
        BOP_Text19,
        [StringValue("BOP_State19")]
        BOP_State19,
        [StringValue("AllowPasswordAttempts")]
        AllowPasswordAttempts,
        [StringValue("SaveMultipleUserAccess")]
        SaveMultipleUserAccess,
        [StringValue("ShowMultipleUserAccessList")]
        ShowMultipleUserAccessList,
        [StringValue("AutoGenChartNumber")]
        AutoGenChartNumber,
        [StringValue("ReIssueChartNumber")]
        ReIssueChartNumber,
        [StringValue("VolumeSort")]
        VolumeSort,
        [StringValue("VolumePrintQue")]
        VolumePrintQue,
        [StringValue("BatchVolumePrinter")]
        BatchVolumePrinter,
        [StringValue("DeficiencyAddDays")]
        DeficiencyAddDays,
        [StringValue("StartDeficiencyNumber")]
        StartDeficiencyNumber,
        /// <summary>
        /// This key is matched exactly as spelled, so correcting the spelling of the attribute text
        /// would point it at a different setting.
        /// </summary>
        [StringValue("MininumDeficiency")]
        MininumDeficiency,
        [StringValue("ManualReturnLocation")]
        ManualReturnLocation,
        [StringValue("FormatPullID")]
        FormatPullID,
        [StringValue("GSTNumber")]
        GSTNumber,
        [StringValue("TaxRate1")]
        TaxRate1,
        [StringValue("TaxRate2")]
        TaxRate2,
        [StringValue("RegionalCancerCentres")]
        RegionalCancerCentres,
        [StringValue("ZENVAFENSearchHCN")]
        ZENVAFENSearchHCN,
        [StringValue("ZENVAFEN_NACRS_Submission")]
        ZENVAFEN_NACRS_Submission,
        [StringValue("NoZeroChart")]
        NoZeroChart,
        [StringValue("VALREFENMultiSubmission")]
        VALREFENMultiSubmission,
        [StringValue("DDateShortStay")]
        DDateShortStay,
        [StringValue("AssessDateDays")]
        AssessDateDays,
        [StringValue("NextAssessDateDays")]
        NextAssessDateDays,
        [StringValue("FormatAA1")]
        FormatAA1,
        [StringValue("HL7OSave")]
        HL7OSave,
        [StringValue("InstitutionType")]
        InstitutionType,
        [StringValue("InstitutionHospitalType")]
        InstitutionHospitalType,
        [StringValue("UseQueue")]
        UseQueue,
        [StringValue("CopyAssessment")]
        CopyAssessment,
        /// <summary>
        /// A C# identifier cannot start with a digit, so the member is spelled ThreeM while the key
        /// keeps the leading "3M". The other ThreeM_ members keep "ThreeM_" in their keys as well.
        /// </summary>
        [StringValue("3MInterfaceOut")]
        ThreeMInterfaceOut,
        [StringValue("SelectProviderService")]
        SelectProviderService,
        [StringValue("FullVerifyEMT")]
        FullVerifyEMT,
        [StringValue("SMTPServer")]
        SMTPServer,
        [StringValue("SMTPServerPort")]
        SMTPServerPort,
        [StringValue("SMTPServerUserName")]
        SMTPServerUserName,
        [StringValue("SMTPServerPassword")]
        SMTPServerPassword,
        [StringValue("SMTPServerSSL")]
        SMTPServerSSL,
        [StringValue("ScheduleEMail")]
        ScheduleEMail,
        [StringValue("LockForMergeRelocate")]
        LockForMergeRelocate
    }
}
