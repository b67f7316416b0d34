/*
 * Drives a window that verifies a batch of records, writes them to fixed-layout submission text
 * files and lets the user open flagged records to correct them. The constructor wires every
 * handler and sets menu visibility, and Load runs Build, which creates the record Module and hands
 * the settings to fc_Control. Batch verify and file create both pass through LoadFileSettings
 * (settings sync, warning checks, error checks, batch load) and then BatchVerify, which fills
 * BatchFileMessages. ExecuteFile then writes the main file, maybe a second CJRR file, and commits
 * record and settings updates. Picking a message loads the record module once into pnlModule with
 * its tool windows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;


using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.BatchInterchange;
using LORLANIX.DataAccess;


namespace LORLANIX.WinRecs {
    public partial class fFileCreateSubmitNACRS3 : Form {
        /// <summary>
        /// The tool windows are created only by the AddTool methods that LoadModule calls, so they
        /// stay null until a record is first opened; every method that touches them first checks
        /// IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// coreController must be non-null, since its CoreControlDetail is read many times below.
        /// batchFileSettings is only stored here; it reaches fc_Control in Build, which runs on
        /// Load, so fc_Control has no settings until the form is shown.
        /// </summary>
        public fFileCreateSubmitNACRS3(ICoreController coreController, cBatchFileSettings batchFileSettings) {
            InitializeComponent();
            this.Load += new EventHandler(FormLoad_EventHandler);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
            this.tsbBatchVerify.Click += new System.EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new System.EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new System.EventHandler(this.tsbBatchReport_Click);
            this.tsbChkLock.Click += new System.EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new System.EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            this.tsbWorkStandard.Click += new System.EventHandler(this.tsbWorkStandard_Click);
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            this.tbCancel.Click += new System.EventHandler(this.tbCancel_Click);
            this.tbVerify.Click += new System.EventHandler(this.tbVerify_Click);
            this.tbReports.Click += new System.EventHandler(this.tbReports_Click);
            this.tmuMessageList.Click += new System.EventHandler(this.tmuMessageList_Click);
            this.tmuVisitH.Click += new System.EventHandler(this.tmuVisitH_Click);
            this.tmuGrouper.Click += new System.EventHandler(this.tmuGrouper_Click);
            this.tmuFieldAuditHist.Click += new System.EventHandler(this.tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new System.EventHandler(this.tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new System.EventHandler(this.tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new System.EventHandler(this.tmuFileHist_Click);
            this.fc_Control.FileAllowCreate += new FileAllowCreateHandler(this.fc_Control_FileAllowCreate);
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);

            // Only tsbWorkStandard_Click sets IsWorkStandard to true, so a caller reading it after
            // the form closes can tell a switch to the standard environment from a plain close.
            // BatchFileMessages stays null until LoadFileSettings succeeds, and
            // fc_Control_FileSettingsReset sets it back to null.
            this.IsWorkStandard = false;
            this.BatchFileMessages = null;

            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;

            // Module is created in Build on Load, not here, so any code path that runs before Load
            // sees null.
            this.Module = null;

            // Both line lists are reused across runs; each file writer clears its list before
            // filling it.
            this.FileContentsCIHI = new List<string>();
            this.FileContentsCJRR = new List<string>();

            this.IsModuleControlLoaded = false;

            // The string resource supplies the Tools menu captions below, replacing the captions
            // set at layout time.
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            this.Text = " WinRecs Tools - NACRS - Level: 3 File Create - Submission ";

            // Clear-lock is shown to coders or when the ClearRecordLock profile element is exactly
            // "1". Reset is shown only to coders. Work Standard stays disabled until BatchVerify
            // finds messages.
            this.tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1");
            this.tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            this.tsbWorkStandard.Enabled = false;

            // The record-state label is hidden and nothing in this class shows it again.
            this.tlStatus.Visible = false;

            this.tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            this.tmuChartInfo.Text = stringResource[eStringResourceMenus.ViewChartList];
            this.tmuVisitH.Text = stringResource[eStringResourceMenus.ViewVisitHistory];
            this.tmuAssessLinks.Text = stringResource[eStringResourceMenus.ViewAssessLink];
            this.tmuVolumeList.Text = stringResource[eStringResourceMenus.ViewVolumeList];
            this.tmuRequestHist.Text = stringResource[eStringResourceMenus.ViewRequestHistory];
            this.tmuDefHist.Text = stringResource[eStringResourceMenus.ViewDeficiencyHistory];
            this.tmuChartDef.Text = stringResource[eStringResourceMenus.ViewChartDeficiency];
            this.tmuGrouper.Text = stringResource[eStringResourceMenus.ViewGrouper];
            this.tmuZENVAFENRegister.Text = stringResource[eStringResourceMenus.ViewCancerRegistion];
            this.tmuChartAct.Text = stringResource[eStringResourceMenus.ViewChartActivity];
            this.tmuFieldAuditHist.Text = stringResource[eStringResourceMenus.ViewFieldAudit];
            this.tmuRecordHist.Text = stringResource[eStringResourceMenus.ViewRecordHistory];
            this.tmuInterfaceHist.Text = stringResource[eStringResourceMenus.ViewInterchangeHistory];
            this.tmuFileHist.Text = stringResource[eStringResourceMenus.ViewFileCreateHistory];
            this.tmuFieldDef.Text = stringResource[eStringResourceMenus.ViewFieldDefinition];

            // The Record Update History item follows the AccessUpdateHistory profile element,
            // parsed as a boolean.
            this.tmuRecordHist.Visible =cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // These checks hide items when the user's Read access to the named module is No.
            // ChartDeficiency and ReleaseInformation both hide tmuChartDef, so it goes if either
            // is denied.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No) {
                this.tmuChartAct.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No) {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No) {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            // These items are hidden whatever the checks above decided. The only Tools items that
            // can still show are Message List, Visit History, Grouper, Field Audit, Record Update
            // History (profile-dependent), Interface Update History and File Create History, which
            // are exactly the items given Click handlers above.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;
            
        }

        /// <summary>
        /// Public and read-only from outside, so the code that opens the window can read them after
        /// it closes.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        public cBatchFileMessages BatchFileMessages { get; private set; }


        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        private IModule Module { get; set; }
        private List<string> FileContentsCIHI { get; set; }
        private List<string> FileContentsCJRR { get; set; }
        /// <summary>
        /// Only LoadModule sets this to true, and nothing in this class sets it back to false, so
        /// the module panel and tool windows are built once per form.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// One Module instance, created for the FileCreateBatch owner under the user's role, serves
        /// both batch verification (IsBatchVerify true) and single-record editing (IsBatchVerify
        /// false). Anything that reads Module, such as LoadFileSettings calling LoadBatchData,
        /// needs Build to have run first.
        /// </summary>
        private void Build() {
            this.Module = CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS3);
            this.fc_Control.Initialize(CoreController, this.LoadBatchFileSettings);
        }

        #region Command execution

        /// <summary>
        /// With isCreate false (toolbar button or Shift+F11), this loads the settings itself. With
        /// isCreate true, it is called from ExecuteFile after LoadFileSettings(true) has already
        /// run, so the &amp;&amp; short-circuits and nothing is reloaded. It returns false when the
        /// user is not logged in, when the verify button is disabled, when loading fails or when no
        /// batch data set exists.
        /// </summary>
        private bool ExecuteVerify(bool isCreate) {
            // CheckCompleteReverify runs before any guard, so it runs even when the rest of the
            // method returns false.
            this.fc_Control.CheckCompleteReverify();
            if (!cCheckLogInStatus.GetInstance().Execute() || 
                !this.tsbBatchVerify.Enabled ||
                ((!isCreate && !LoadFileSettings(isCreate)) || this.fc_Data.BatchDataSet == null)) {
                return false;
            }
            // The button is the run guard: ExecuteVerify and ExecuteFile both test its Enabled
            // state, and the DoEvents calls during the progress updates would otherwise let a
            // click or key press start a second run mid-loop.
            this.tsbBatchVerify.Enabled = false;
            // This relies on LoadFileSettings having created a fresh BatchFileMessages for the
            // current settings. In the create path, that happened in ExecuteFile.
            this.BatchFileMessages.Clear();
            this.progressBar.Value = 0;
            // Maximum comes from CountVerify, while BatchVerify steps once per row of table 0.
            // UpdateProgressBarVerify clamps the value, so a larger row count cannot push Value
            // past Maximum.
            this.progressBar.Maximum = this.fc_Data.CountVerify;
            bool isValid = BatchVerify(isCreate);
            this.tsbBatchVerify.Enabled = true;
            return isValid;
        }

        /// <summary>
        /// Every row of table 0 is verified in turn, and cBatchVerify.Execute adds its findings to
        /// the shared BatchFileMessages. After the loop, the highest message types decide the
        /// verdict, and isCreate decides whether the user is asked about reviewing them.
        /// </summary>
        private bool BatchVerify(bool isCreate) {
            Int32 count = 0;
            // Puts the shared Module into batch mode for the loop. LoadRecord switches it back
            // before opening a single record.
            Module.IsBatchVerify = true;

            eVerifyFile verifyType;

            foreach (DataRow row in this.fc_Data.BatchDataSet.Tables[0].Rows) {
                // The same BatchKey is parsed for every row. SetFileSettings sets it up through
                // SetUpBatchKey, and Guid's string constructor throws if the text is null or not
                // in a GUID format.
                Guid secureGUID = new Guid(this.fc_Data.BatchKey);
                // The IsValid and IsCustomValid columns are parsed into the system and custom
                // parts of cVerifyType, with Idle passed as the fallback value.
                cVerifyType verifyTypeResponse = new cVerifyType(cCommonMethods.ParseEnum(row["IsValid"].ToString(), eVerifyType.Idle),
                    cCommonMethods.ParseEnum(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                // RecordID is parsed from text per row and passed with the module and settings, so
                // each record is verified against the current fc_Control settings.
                cBatchVerify.Execute(secureGUID, verifyTypeResponse, this.fc_Control.BatchFileSettings, BatchFileMessages, this.Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));
                UpdateProgressBarVerify(++count);
            }

            // Runs once after the whole loop so the valid counts that ValidRecordCount reads later
            // cover every verified row.
            this.fc_Data.SetBatchValidCount();

            // The verdict starts at Pass. For coders, any message type other than None gives
            // LORLANIXCoder. For other users, Warn is tested before Error: a batch whose system
            // major type is Warning while its EMT major type is EMT_Error comes out as Warn. A
            // batch with only None types stays Pass.
            verifyType = eVerifyFile.Pass;
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
                // Any message at all flags a batch for LORLANIX coders, whatever its severity.
                if (this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None) {
                    verifyType = eVerifyFile.LORLANIXCoder;
                }
            } else {
                if(this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning) {
                    verifyType = eVerifyFile.Warn;
                } else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                    this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error) {
                    verifyType = eVerifyFile.Error;
                }
            }

            // In the create path, answering No to the review prompt returns true, so ExecuteFile
            // goes on and writes the file. Answering Yes falls through to the message display and
            // returns false, which stops the file create.
            if (isCreate) {
                if (verifyType == eVerifyFile.LORLANIXCoder) {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO) {
                        return true;
                    }
                } else if(verifyType == eVerifyFile.Warn) {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO) {
                        return true;
                    }
                } else if (verifyType == eVerifyFile.Error) {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO) {
                        return true;
                    }
                }
            }

            // Pass returns true in both paths without touching the message list. For a non-create
            // verify, any other verdict always reaches the display below and returns false.
            if (verifyType == eVerifyFile.Pass) {
                return true;
            }

            // The message list is rebuilt from the accumulated messages, and Work Standard is
            // enabled only when at least one message exists.
            this.lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(CoreController, BatchFileMessages);
            this.tsbWorkStandard.Enabled = (BatchFileMessages.Count > 0);

            return false;
        }

        /// <summary>
        /// The guard order matters. LoadFileSettings(true) must run before ExecuteVerify(true),
        /// because the create path of ExecuteVerify skips loading. ValidRecordCount must come after
        /// verify, because it reads the counts that BatchVerify's SetBatchValidCount just
        /// refreshed.
        /// </summary>
        private bool ExecuteFile() {
            if (!cCheckLogInStatus.GetInstance().Execute() ||
                !this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled ||
                !LoadFileSettings(true) ||
                !ExecuteVerify(true) ||
                !ValidRecordCount()) {
                return false;
            }

            // Both buttons are disabled for the write. They come back here only if the main file
            // fails; after a successful create they stay disabled until
            // fc_Control_FileSettingsReset runs (FileAllowCreate can re-enable the create button
            // on its own).
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            bool isCJRR = false;
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            // File-name slot 0 is built from batch year, period, institution display, the literal
            // "3" and the current sequence number. The path is the folder plus a backslash plus
            // that name.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "3", this.fc_Control.BatchFileSettings.SequenceNumber));
            string filePathCIHI = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            string filePathCJRR = "";
            // CreateFileCIHI returns false only when no content data set came back. In that case
            // nothing has been committed yet, so re-enabling the buttons leaves the batch ready
            // for another try.
            if (!this.CreateFileCIHI(filePathCIHI)) {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }
            // A second file is written only when the data says to create CJRR and the batch has
            // CJRR records, and only then if some are valid or the settings' LORLANIXCoder value
            // parses as true. The sequence number is advanced before slot 1's name is built,
            // because that name reads SequenceNumber again.
            if (this.fc_Data.CreateCJRR && this.fc_Data.CountCurrentBatchCJRR > 0) {
                if (this.fc_Data.CountValidCJRR > 0 || cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)) {
                    this.fc_Control.BatchFileSettings.IncrementSequenceNumber();
                    this.fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "3", this.fc_Control.BatchFileSettings.SequenceNumber));
                    filePathCJRR = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(1);
                    isCJRR = this.CreateFileCJRR(filePathCJRR);
                }
            }

            // isCJRR, which holds CreateFileCJRR's result, selects the record commands. These run
            // before the settings updates and before the batch lock for this user, NACRS, care
            // type, institution and date range is deleted. filePathCJRR stays empty when no second
            // file was written.
            ICommands commands = this.fc_Data.BatchRecordCommands(isCJRR);
            cDataAccess.GetInstance().ExecuteStatements(commands);
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings.CareType, this.fc_Control.BatchFileSettings.InstitutionSystem,
                this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePathCIHI, filePathCJRR);
            return true;
        }

        /// <summary>
        /// SyncSettings must succeed before the batch key is set up. BatchVerify parses that key as
        /// a GUID, so every verify and create path goes through here first.
        /// </summary>
        private bool SetFileSettings(bool isCreate) {
            if (!this.fc_Control.SyncSettings(isCreate)) {
                return false;
            }
            this.fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Warning checks run before error checks, and the first failure stops the load. Data
        /// already loaded is synced against the current settings; otherwise it is loaded through
        /// Module.CoreController, which needs the Module created in Build.
        /// </summary>
        private bool LoadFileSettings(bool isCreate) {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError()) {
                return false;
            }
            eLoadFile loadFileResult = (this.fc_Data.BatchLoaded ? this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings) : this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings));
            // Fail, No and Grouper stop with false. CloseFile writes the period-close file through
            // CreateFileClose and still returns false, so no verify or create follows. Any other
            // result falls through.
            switch (loadFileResult) {
                case eLoadFile.Fail:
                    return false;
                case eLoadFile.No:
                    return false;
                case eLoadFile.CloseFile:
                    CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
            }

            // A new message collection replaces any earlier one, keyed to the current settings, so
            // messages from an earlier run do not carry over.
            this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);

            return true;
        }

        /// <summary>
        /// Each check returns false at the first failure and shows nothing further here. The
        /// facility file, named "NACRS_FI_" plus BatchYear, is checked here only when IsFileCreate
        /// is set; CheckFileSettingsWarn checks it when IsFileCreate is not set.
        /// </summary>
        private bool CheckFileSettingsError() {
            if (!cFileCreateCommon.ValidModuleAccess()) return false;
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear)) return false;
            if (this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) return false;
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, fc_Control.BatchFileSettings)) return false;
            return true;
        }

        /// <summary>
        /// Once a batch is loaded, this returns true at once, so the checks below, the level
        /// prompts and the facility-file check for the non-create case run only before the first
        /// load.
        /// </summary>
        private bool CheckFileSettingsWarn() {
            if (this.fc_Data.BatchLoaded) return true;
            if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings)) return false;
            // The prompt applies only when the level-3 check finds nothing for the period and the
            // level-1 check finds something. InstitutionLevelCode "D" gets the Level 1 prompt and
            // "E" the Level 2 prompt; answering No cancels. Any other code goes on without a
            // prompt.
            if(!cCheckHasSubmitNACRS3_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.PeriodDateFrom, this.fc_Control.BatchFileSettings.PeriodDateTo) && cCheckHasSubmitNACRS1_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.PeriodDateFrom, this.fc_Control.BatchFileSettings.PeriodDateTo) ){
                if (this.fc_Control.BatchFileSettings.InstitutionLevelCode == "D" && cShowMessageWindow.Execute(eMessageType.Question, "CIHI will not allow a Level 1 submission after a Level 3(ED) file has been sent. There are still level 1 abstracts that have not been submitted. Do you want to proceed with the Level 3 submission File creation?") == eMessageResponse.NO) return false;
                if (this.fc_Control.BatchFileSettings.InstitutionLevelCode == "E" && cShowMessageWindow.Execute(eMessageType.Question, "CIHI will not allow a Level 2 submission after a Level 3(ED) file has been sent. There are still level 2 abstracts that have not been submitted. Do you want to proceed with the Level 3 submission File creation?") == eMessageResponse.NO) return false;
            }
            if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings)) return false;
            
            if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings)) return false;
            if (!this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) return false;
            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings)) return false;
            return true;
        }

        /// <summary>
        /// Example: with 10 records in the batch and 0 valid, a non-coder setting shows the message
        /// and returns false, while a LORLANIXCoder value that parses true passes. An empty batch
        /// (CountCurrentBatch 0) fails in every case.
        /// </summary>
        private bool ValidRecordCount() {
            if (this.fc_Data.CountCurrentBatch == 0 || (this.fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder))) {
                cShowMessageWindow.Execute(eMessageType.Critical, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The argument is the full file path. When no content data set is returned, nothing is
        /// written and false is returned.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath) {
            // The list is cleared first, so a retry after a failed create does not carry over old
            // lines.
            this.FileContentsCIHI.Clear();
            DataSet dataSet = this.fc_Data.GetBatchFileContent();
            if (dataSet != null) {
                // Institution level codes "D" and "E" force PeriodClose to "1" before the header
                // is built, so the header carries it and UpdatePeriodClose in ExecuteFile later
                // stores it.
                if (this.fc_Control.BatchFileSettings.InstitutionLevelCode == "D" || this.fc_Control.BatchFileSettings.InstitutionLevelCode == "E") {
                    this.fc_Control.BatchFileSettings.PeriodClose = "1";
                }
                // The using block disposes the data set once the lines are built. The file is
                // written afterwards from the in-memory list.
                using (dataSet) {
                    int rows = dataSet.Tables[0].Rows.Count;
                    // BatchRecordCount on the data panel is set to the number of content rows
                    // written, not to the verified count.
                    this.fc_Data.BatchRecordCount = rows;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = rows;
                    int count = 0;

                    //build header
                    this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), rows.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "3"));

                    foreach (DataRow rowID in dataSet.Tables[0].Rows) {
                        long recordID = cCommonMethods.ParseLong(rowID["RecordID"].ToString());
                        CheckBatchRecordLineNACRS3(recordID, rowID);
                        UpdateProgressBarCreate(++count);
                    }
                }

                // The file is written only after every line has been built, so a failure while
                // building lines writes nothing.
                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
            }
            // Returns true whenever content was found, even when it had zero rows. In that case
            // the file holds just the header with a row count of "0".
            return dataSet != null;
        }

        /// <summary>
        /// Builds the second file from a separate content query, using the same header layout as
        /// CreateFileCIHI and the PeriodClose value that CreateFileCIHI may already have set.
        /// Unlike CreateFileCIHI, it returns true whether or not a content data set came back, and
        /// it does not update BatchRecordCount.
        /// </summary>
        private bool CreateFileCJRR(string fileFolderPath) {
            this.FileContentsCJRR.Clear();
            DataSet dataSet = this.fc_Data.GetBatchFileContentCJRR();
            if (dataSet != null) {
                using (dataSet) {
                    int rows = dataSet.Tables[0].Rows.Count;
                    int count = 0;
                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = rows;

                    //build header
                    this.FileContentsCJRR.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay,
                        this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'),
                        rows.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "3"));

                    foreach (DataRow rowID in dataSet.Tables[0].Rows) {
                        long recordID = cCommonMethods.ParseLong(rowID["RecordID"].ToString());
                        CheckBatchRecordLineCJRR(recordID, rowID);
                        UpdateProgressBarCreate(++count);
                    }
                }

                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCJRR);
            }
            return true;
        }

        /// <summary>
        /// Called only when LoadFileSettings gets CloseFile. It writes a header-only file: "000000"
        /// fills the row-count slot and "1" the period-close slot. The name uses slot 0 and the
        /// current sequence number, and the settings are then stored without any record commands or
        /// lock deletion.
        /// </summary>
        private bool CreateFileClose() {
            this.FileContentsCIHI.Clear();
            this.FileContentsCJRR.Clear();
            this.progressBar.Value = 0;
            // A maximum of 1 lets the single UpdateProgressBarCreate(1) call below show the bar as
            // full.
            this.progressBar.Maximum = 1;

            this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "000000", "1", "3"));

            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "3", this.fc_Control.BatchFileSettings.SequenceNumber));
            string filePathCIHI = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            cCreateBatchFileStream.Execute(filePathCIHI, this.FileContentsCIHI);
            // PeriodClose is set to "1" after the header is built, so the stored value matches the
            // header's literal "1".
            this.fc_Control.BatchFileSettings.PeriodClose = "1";
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();

            UpdateProgressBarCreate(1);
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePathCIHI, "");
            return true;
        }

        /// <summary>
        /// Each content row becomes exactly one line. The columns are joined in this fixed order
        /// with no separators, and that order is the line layout. A null row adds no line, but the
        /// header's row count is taken before the loop and is not reduced.
        /// </summary>
        private void CheckBatchRecordLineNACRS3(long recordID, DataRow content) {
            if (content == null) {
                return;
            }
            // 1024 is only the starting capacity; the builder grows if the joined columns are
            // longer.
            Int32 length = 1024;
            StringBuilder builder = new StringBuilder("", length);

            builder.Append(content["ControlElements"].ToString());
            builder.Append(content["DemographicElements"].ToString());
            builder.Append(content["AdmissionElements"].ToString());
            builder.Append(content["DischargeElements"].ToString());
            builder.Append(content["ProviderElements"].ToString());
            builder.Append(content["DiagnosisElements"].ToString());
            builder.Append(content["InterventionElements"].ToString());
            builder.Append(content["IntervAnaestElements"].ToString());
            builder.Append(content["BloodElements"].ToString());
            builder.Append(content["ReproductiveElements"].ToString());
            builder.Append(content["MISElements"].ToString());
            builder.Append(content["IntervDateElements"].ToString());
            builder.Append(content["DischargeElements2"].ToString());
            builder.Append(content["ClusterElements"].ToString());
            builder.Append(content["ClinicalElements"].ToString());
            builder.Append(content["ProjectElements"].ToString());
            builder.Append(content["MentalElements"].ToString());
            builder.Append(content["EDElements"].ToString());
            builder.Append(content["BloodElements2"].ToString());
            builder.Append(content["EDVSElements"].ToString());
            builder.Append(content["Fiscal2022Elements"].ToString());
            this.FileContentsCIHI.Add(builder.ToString());

            // This runs once per row, in row order, and UpdateAbstractNumber in ExecuteFile runs
            // after all rows, so the stored abstract number reflects the row sequence.
            this.fc_Control.BatchFileSettings.SetAbstractNumber(cCommonMethods.ParseInteger(content["AbstractNumber"].ToString()));
        }
        /// <summary>
        /// CJRR lines start with the same ControlElements column as the main lines, followed by the
        /// three CJRR columns in this order. Nothing here sets the abstract number.
        /// </summary>
        private void CheckBatchRecordLineCJRR(long recordID, DataRow content) {
            if (content == null) {
                return;
            }
            Int32 length = 1024;
            StringBuilder builder = new StringBuilder("", length);

            builder.Append(content["ControlElements"].ToString());
            builder.Append(content["CJRRIntervElements"].ToString());
            builder.Append(content["CJRR1Elements"].ToString());
            builder.Append(content["CJRR2Elements"].ToString());
            this.FileContentsCJRR.Add(builder.ToString());
        }

        /// <summary>
        /// The value is clamped because Maximum (CountVerify) can be below the number of rows. With
        /// a Maximum of 8, the tenth row still shows 8. Setting ProgressBar.Value above Maximum
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateProgressBarVerify(int progress) {
            if (progress > this.progressBar.Maximum) {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
            this.progressBar.Value = progress;
            // DoEvents repaints the bar and label during the loop, but it also processes clicks
            // and keys, which is why the run guards check the button Enabled states.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Same clamp and repaint as the verify bar, except that the label text is built with
        /// CountInvalid instead of CountSkip.
        /// </summary>
        private void UpdateProgressBarCreate(int progress) {
            if (progress > this.progressBar.Maximum) {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);
            this.progressBar.Value = progress;
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

        #region Record handling

        /// <summary>
        /// Only the first ModuleSubToolWindow found gets focus; with none present, nothing happens.
        /// </summary>
        private void FocusModule() {
            foreach (Control ctl in this.pnlModule.Controls) {
                if (ctl is ModuleSubToolWindow) {
                    ctl.Focus();
                    ((ModuleSubToolWindow)ctl).SetInputFocus();
                    return;
                }
            }
        }

        /// <summary>
        /// The flag is set before the tools are added because every AddTool method returns early
        /// while it is false; moving this line below them would leave every tool window null. After
        /// the tools are built, all are hidden and only the message list is shown.
        /// </summary>
        private void LoadModule() {
            if (this.IsModuleControlLoaded) {
                return;
            }
            this.IsModuleControlLoaded = true;
            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(CoreController, this.Module);
            // Clearing the panel before adding the window leaves the record window as the only
            // control, which FocusModule and the message-list focus rely on.
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add(moduleSubToolWindow);

            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();
            HideTools();
            this.messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Does nothing until LoadModule has run. Batch mode is switched off before loading,
        /// because BatchVerify leaves the shared Module in batch mode. The record is put into edit
        /// and verified before focus moves. An unknown field key leaves focus on the form without
        /// moving to a field.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.Module.IsBatchVerify = false;
            if (!cRecordLoad.Execute(this.Module, recordKey)) {
                return;
            }
            DoEditRecord();
            DoVerifyRecord();
            FocusModule();
            IField field = this.Module.Fields[fieldKey];
            if (field != null) {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// Calls cRecordEdit only when the record is in a state other than Idle or Edit, so
        /// repeated calls on a record already in edit do nothing.
        /// </summary>
        private void DoEditRecord() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit) {
                return;
            }
            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// The record is verified before the splash dialog opens, and an Error from either the
        /// system or the EMT check stops the save there. Otherwise fSplash runs modally with the
        /// Module, and DoEditRecord then runs so the record can go back into edit afterwards.
        /// </summary>
        private void DoSaveRecord() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }

            DateTime time1 = DateTime.Now;
            this.Module.Messages.Close();

            // The verify uses the edit library from the current file settings, and its last
            // argument is the opposite of KeepDisabledValue.
            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);

            TimeSpan time2 = DateTime.Now.Subtract(time1);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error) {
                cInvalidRequiredFields.Execute();
                return;
            }

            time1 = DateTime.Now;
            fSplash splash = new fSplash(this.Module);
            splash.ShowDialog();

            time2 = DateTime.Now.Subtract(time1);
            DoEditRecord();
        }

        /// <summary>
        /// Idle records are left alone; any other state is passed to cRecordCancel.
        /// </summary>
        private void DoCancelRecord() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }
            cRecordCancel.Execute(this.Module);
        }

        /// <summary>
        /// Closing the module's messages before verifying starts the new verify from an empty
        /// message set. The same edit library and KeepDisabledValue inversion as in DoSaveRecord
        /// are used.
        /// </summary>
        private void DoVerifyRecord() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }
            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        private void DoReportRecord() {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// SetFileSettings(false) syncs the settings so the report parameters come from the current
        /// selection. The two "N" arguments and "File" are passed unchanged to the report selector.
        /// </summary>
        private void DoReportBatch() {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) {
                return;
            }
            cLaunchReportSelect.Execute(CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        #endregion

        #region Tools

        /// <summary>
        /// Hides every tool window so that each menu handler can then show exactly one.
        /// </summary>
        private void HideTools() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Besides building the window, this subscribes the message list's field selection to
        /// messageToolWindow_MessageFieldSelected, so clicking a message moves to its field in the
        /// open record.
        /// </summary>
        private void AddToolMessages() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);
            this.messageToolWindow.CreateSubTool(Module);
            this.messageToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(messageToolWindow);
        }

        /// <summary>
        /// Each AddTool method creates a new window and adds it to pnlTools. Because LoadModule
        /// runs only once, each window is added to pnlTools only once.
        /// </summary>
        private void AddToolVisitHistory() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            this.visitHistoryToolWindow.CreateSubTool(Module);
            this.visitHistoryToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        private void AddToolGrouper() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            this.grouperToolWindow.CreateSubTool(Module);
            this.grouperToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        private void AddToolFieldAudit() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            this.fieldAuditToolWindow.CreateSubTool(Module);
            this.fieldAuditToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            this.recordHistoryToolWindow.CreateSubTool(Module);
            this.recordHistoryToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            this.interchangeHistoryToolWindow.CreateSubTool(Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory() {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            this.fileCreateHistoryToolWindow.CreateSubTool(Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(Module);
            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        #endregion

        #region Event handling

        #region Form
        /// <summary>
        /// Screen settings are applied before Build. Build has to run here, not in the constructor,
        /// so that Module exists before any button or key handler can need it.
        /// </summary>
        private void FormLoad_EventHandler(Object sender, EventArgs e) {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);       
            Build();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it before the focused child control.
        /// Shift picks the batch form of F10 and F11; F7, F8 and F12 ignore Shift.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) {           //Esc
                Close();
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F7) {               //F7 Save   
                DoSaveRecord();
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F8) {               //F8 Cancel 
                DoCancelRecord();
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F10) {              //F10 Report
                if (e.Shift) {
                    DoReportBatch();
                } else {
                    DoReportRecord();
                }
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F11) {              //F11 Verify
                if (e.Shift) {
                    ExecuteVerify(false);
                } else {
                    DoVerifyRecord();
                }
                return; 
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F12) {              //F12 File Create
                ExecuteFile();
            }
        }

        /// <summary>
        /// Closing is confirmed only while the settings status is Loaded, and answering No cancels
        /// the close. tsbWorkStandard_Click changes the status before calling Close, so that path
        /// skips this prompt. After that, the batch data is reset, the Module is closed if it was
        /// loaded, and screen settings are saved.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e) {
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO) {
                e.Cancel = true;
                return;
            }
            this.fc_Data.Reset();
            if (this.IsModuleControlLoaded) {
                this.Module.Close();
            }
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }
        #endregion Form

        #region EMT Tool Strip
        private void tsbBatchVerify_Click(object sender, EventArgs e) {
            ExecuteVerify(false);
        }
        private void tsbFileCreate_Click(object sender, EventArgs e) {
            ExecuteFile();
        }
        private void tsbBatchReport_Click(object sender, EventArgs e) {
            DoReportBatch();
        }

        /// <summary>
        /// Settings are synced first so the lock report uses the current institution and date
        /// range. The trailing false is passed unchanged to the report.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e) {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) {
                return;
            }
            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        /// <summary>
        /// This button is visible only to LORLANIX coders or when the lock-control profile element
        /// is "1".
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e) {
            // Like the lock check, this syncs the settings first so the clear applies to the
            // currently selected institution and date range.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) {
                return;
            }
            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        /// <summary>
        /// The reset runs only if the check for this institution, date range and care type returns
        /// true. The completion message is shown only after a reset has run; otherwise nothing is
        /// shown.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e) {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) {
                return;
            }
            if (cCheckReSetSubmitCIHI_NACRS3_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, fc_Control.BatchFileSettings.CareType)) {
                cReSetSubmitCIHI_NACRS3_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.DateFrom,
                    fc_Control.BatchFileSettings.DateTo, fc_Control.BatchFileSettings.CareType);
                cShowMessageWindow.Execute(eMessageType.Critical, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        private void tsbWorkStandard_Click(object sender, EventArgs e) {
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return;
            }
            // Switching needs loaded settings, a message collection, at least one message and a
            // Yes answer. Setting the status to WorkStandard before Close makes FormClosing skip
            // its confirmation.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null) {
                if (this.BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes) {
                    this.IsWorkStandard = true;
                    this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                    this.Close();
                }
            }
        }
        #endregion EMT Tool Strip

        #region Module Tool Strip

        /// <summary>
        /// The module toolbar buttons reuse the same methods as the F7, F8, F11 and F10 keys.
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e) {
            DoSaveRecord();
        }

        private void tbCancel_Click(object sender, EventArgs e) {
            DoCancelRecord();
        }

        private void tbVerify_Click(object sender, EventArgs e) {
            DoVerifyRecord();
        }

        private void tbReports_Click(object sender, EventArgs e) {
            DoReportRecord();
        }

        /// <summary>
        /// The message list window is already filled when the module loads, so unlike the other
        /// tool items it is only made visible, with no ShowSubTool call.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Each tool item hides all tool windows, refreshes the chosen one for the current Module
        /// through ShowSubTool, then makes it visible.
        /// </summary>
        private void tmuVisitH_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.visitHistoryToolWindow.ShowSubTool(Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e) {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }
        #endregion Module Tool Strip

        #region File Create UserControl

        /// <summary>
        /// Only the create button follows fc_Control's allow flag; the verify button is not
        /// affected.
        /// </summary>
        private void fc_Control_FileAllowCreate(bool allow) {
            this.tsbFileCreate.Enabled = allow;
        }

        /// <summary>
        /// Returns the window to its starting state for a new selection: both buttons enabled, data
        /// and message list cleared, and the label back to its initial text. The Module is closed,
        /// but IsModuleControlLoaded stays true and the tool windows stay in place, so a later
        /// record selection reuses them.
        /// </summary>
        private void fc_Control_FileSettingsReset() {
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;
            this.fc_Data.Reset();
            this.batchFileMessageList.Clear();
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;
            if (this.IsModuleControlLoaded) {
                this.Module.Close();
            }
            this.BatchFileMessages = null;
        }

        #endregion

        #region Messages Tool Window
        /// <summary>
        /// Only messages for the CurrentNACRS3 module open a record; messages for other modules
        /// only move focus to the module panel. Opening a record loads the module window on first
        /// use, then loads the record and moves to the given field and occurrence.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence) {
            if (moduleID == eModuleID.CurrentNACRS3) {
                LoadModule();
                if (!this.IsModuleControlLoaded) {
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                } else {
                    LoadRecord(recordID, fieldKey, occurrence);
                }
            }
            // Focus goes to the first control in pnlModule, which LoadModule makes the record
            // window, whenever that panel has any controls.
            if (this.pnlModule.Controls.Count > 0) {
                this.pnlModule.Controls[0].Focus();
            }
        }

        #endregion

        #region Message Tool Window

        /// <summary>
        /// A null message field, or a field key the Module does not have, leaves the position
        /// unchanged. Otherwise the move uses the field's MultipleIndex and the message's
        /// occurrence number, as LoadRecord does.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField) {
            if (!this.IsModuleControlLoaded || messageField == null) {
                return;
            }
            IField field = this.Module.Fields[messageField.FieldKey];
            if (field != null) {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        #endregion

        #endregion
    }
}
