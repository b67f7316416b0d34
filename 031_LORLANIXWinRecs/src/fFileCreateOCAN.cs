/*
 * Drives a WinForms screen that verifies a batch of OCAN records and builds a submission file from
 * them. Settings come from the fc_Control panel and batch data from fc_Data; LoadFileSettings
 * syncs settings, runs warning checks then error checks, and loads or resyncs the batch before any
 * verify runs. ExecuteFile chains LoadFileSettings, ExecuteVerify(true) and ValidRecordCount, then
 * builds one string per record, runs the batch record commands, advances the sequence number and
 * batch period, and deletes the batch lock. Verify results collect in BatchFileMessages and are
 * listed in batchFileMessageList, whose record selection goes through LoadModule and LoadRecord.
 * The tool windows in pnlTools and the F7 to F12 keys act on the current Module.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateOCAN : Form
    {
        /// <summary>
        /// Tool windows are created once in the constructor and stacked in pnlTools; which one
        /// shows is decided only by toggling Visible.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// The order matters here: InitializeComponent creates every control before handlers are
        /// attached, and CoreController is assigned before the AddTool calls, because each of them
        /// reads CoreController.CoreControlDetail.
        /// </summary>
        public fFileCreateOCAN(
            ICoreController coreController,
            cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            // Main
            // ****
            IsWorkStandard = false;
            // Stays null until LoadFileSettings succeeds, and is set back to null when the file
            // settings are reset.
            BatchFileMessages = null;

            // Set/Load Core
            // *************
            CoreController = coreController;
            // Kept so that Build can hand it to fc_Control.Initialize when the form loads.
            LoadBatchFileSettings = batchFileSettings;

            // Module
            // ******
            Modules = new Dictionary<eModuleID, IModule>();
            Module = null;

            // Shared by CreateFileCIHI and CreateFileClose, each of which clears it before filling
            // it.
            FileContentsCIHI = new List<string>();

            //Module Info
            IsModuleControlLoadedA = false;
            IsModuleControlLoadedD = false;
            IsModuleControlLoadedF = false;

            // Controls
            // ********
            this.Load += new EventHandler(FormLoad_EventHandler);
            this.KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);

            // Batch verify and file create share the tsbBatchVerify/tsbFileCreate Enabled flags as
            // guards, so keyboard shortcuts are blocked too while either button is disabled.
            tsbBatchVerify.Click += new EventHandler(tsbBatchVerify_Click);
            tsbFileCreate.Click += new EventHandler(tsbFileCreate_Click);

            tsbBatchReport.Click += new EventHandler(tsbBatchReport_Click);

            tsbChkLock.Click += new EventHandler(tsbChkLock_Click);
            tsbClrLock.Click += new EventHandler(tsbClrLock_Click);

            tsbReset.Click += new EventHandler(tsbReset_Click);

            tsbWorkStandard.Click += new EventHandler(tsbWorkStandard_Click);

            tbSave.Click += new EventHandler(tbSave_Click);
            tbCancel.Click += new EventHandler(tbCancel_Click);
            tbVerify.Click += new EventHandler(tbVerify_Click);
            tbReports.Click += new EventHandler(tbReports_Click);

            tmuMessageList.Click += new EventHandler(tmuMessageList_Click);
            tmuVisitH.Click += new EventHandler(tmuVisitH_Click);
            tmuGrouper.Click += new EventHandler(tmuGrouper_Click);
            tmuFieldAuditHist.Click += new EventHandler(tmuFieldAuditHist_Click);
            tmuRecordHist.Click += new EventHandler(tmuRecordHist_Click);
            tmuInterfaceHist.Click += new EventHandler(tmuInterfaceHist_Click);
            tmuFileHist.Click += new EventHandler(tmuFileHist_Click);

            // Raised by the settings panel; the handler re-enables the batch buttons and clears
            // all batch state.
            fc_Control.FileSettingsReset += new FileSettingsResetHandler(fc_Control_FileSettingsReset);

            batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(batchFileMessageList_BatchFileMessageRecordSelect); 

            // Setup
            // *****
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            // Replaces the caption set in the designer.
            Text = " WinRecs Tools - OCAN File Create - Submission ";

            // Clear Locks is shown to coders, or when the AllowOverrideLORLANIXCoder profile
            // element is exactly "1". Reset is shown to coders only.
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;

            // Enabled only by BatchVerify once it has listed at least one message.
            tsbWorkStandard.Enabled = false;
            tlStatus.Visible = false;

            tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            tmuChartInfo.Text = stringResource[eStringResourceMenus.ViewChartList];
            tmuVisitH.Text = stringResource[eStringResourceMenus.ViewVisitHistory];
            tmuAssessLinks.Text = stringResource[eStringResourceMenus.ViewAssessLink];
            tmuVolumeList.Text = stringResource[eStringResourceMenus.ViewVolumeList];
            tmuRequestHist.Text = stringResource[eStringResourceMenus.ViewRequestHistory];
            tmuDefHist.Text = stringResource[eStringResourceMenus.ViewDeficiencyHistory];
            tmuChartDef.Text = stringResource[eStringResourceMenus.ViewChartDeficiency];
            tmuGrouper.Text = stringResource[eStringResourceMenus.ViewGrouper];
            tmuZENVAFENRegister.Text = stringResource[eStringResourceMenus.ViewCancerRegistion];
            tmuChartAct.Text = stringResource[eStringResourceMenus.ViewChartActivity];
            tmuFieldAuditHist.Text = stringResource[eStringResourceMenus.ViewFieldAudit];
            tmuRecordHist.Text = stringResource[eStringResourceMenus.ViewRecordHistory];
            tmuInterfaceHist.Text = stringResource[eStringResourceMenus.ViewInterchangeHistory];
            tmuFileHist.Text = stringResource[eStringResourceMenus.ViewFileCreateHistory];
            tmuFieldDef.Text = stringResource[eStringResourceMenus.ViewFieldDefinition];

            // Any profile value that does not parse as true hides the record update history menu.
            tmuRecordHist.Visible= cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // Menus tied to modules the user cannot read are hidden according to the user's module
            // operations.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                tmuChartAct.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                tmuDefHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
            {
                tmuRequestHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            // These nine items are hidden whatever the access checks above decided, so the only
            // items that can show are the seven that have Click handlers wired above.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Tool Windows
            // ************
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            HideTools();
        }

        /// <summary>
        /// Set to true only in tsbWorkStandard_Click, just before Close, so code that holds the
        /// form can read it after the form closes.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Rebuilt by each successful LoadFileSettings, cleared by ExecuteVerify before a run, and
        /// read by the tool strip and message list.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        private Dictionary<eModuleID, IModule> Modules { get; set; }
        private IModule Module { get; set; }

        /// <summary>
        /// Holds one string per batch record, built from its four Section columns in row order.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }

        private bool IsModuleControlLoadedA { get; set; }
        private bool IsModuleControlLoadedD { get; set; }
        private bool IsModuleControlLoadedF { get; set; }

        // Common Methods
        // **************
        private void Build()
        {
            // Runs from the Load event, after the saved screen settings have been applied, so the
            // settings panel starts with no current module.
            Module = null;

            //Setup the file create control
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        private void SetModule(eModuleID moduleID)
        {
            Module = null;
        }

        /// <summary>
        /// When isCreate is true the settings were already loaded by ExecuteFile, so loading is
        /// skipped here; when it is false, LoadFileSettings runs first. Either way the batch data
        /// set must exist before rows can be verified.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            // Runs before any of the guards below, so it happens even when the verify is then
            // refused.
            fc_Control.CheckCompleteReverify();

            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled || !isCreate && !LoadFileSettings(isCreate) || fc_Data.BatchDataSetSC == null)
            {
                return false;
            }

            // Disabled for the whole run because the progress updates call Application.DoEvents; a
            // second click or F11/F12 during the loop then fails the Enabled guard instead of
            // starting a nested run.
            tsbBatchVerify.Enabled = false;

            BatchFileMessages.Clear();

            progressBar.Value = 0;
            // CountVerify can be lower than the number of rows, which is why
            // UpdateProgressBarVerify clamps the value.
            progressBar.Maximum = fc_Data.CountVerify;

            bool result = BatchVerify(isCreate);

            tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Verifies every row of the first batch table, then turns the highest system and EMT
        /// message types into a single category. It returns true when creation may proceed: either
        /// there are no messages, or in create mode the user declined to review them. Otherwise it
        /// lists the messages and returns false.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;
            foreach (DataRow dataRow in fc_Data.BatchDataSetSC.Tables[0].Rows)
            {
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // AppID falls back to the enum default and RecordID is parsed from text; the
                // stored IsValid and IsCustomValid flags fall back to Idle when they do not parse.
                eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(dataRow["AppID"].ToString(), default(eModuleID));
                long recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());

                SetModule(moduleID);

                Module.IsBatchVerify = true;
                cVerifyType verifyTypeUpdate = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsCustomValid"].ToString(), eVerifyType.Idle));
                cBatchVerify.Execute(batchKey, verifyTypeUpdate, fc_Control.BatchFileSettings, BatchFileMessages, Module, recordID);

                UpdateProgressBarVerify(++progress);
            }

            // Recounts the valid records after the row loop has updated them; ValidRecordCount
            // later reads CountValid.
            fc_Data.SetBatchValidCount();

            eVerifyFile verifyCategory = eVerifyFile.Pass;

            // For a LORLANIXCoder user, any message at all, of any severity, sets the coder
            // category.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    verifyCategory = eVerifyFile.LORLANIXCoder;
                }
            }
            else
            {
                // Warning is tested before error, so a system Warning together with an EMT_Error
                // gives Warn, not Error. Any other message types leave the category at Pass.
                if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                {
                    verifyCategory = eVerifyFile.Warn;
                }
                else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                {
                    verifyCategory = eVerifyFile.Error;
                }
            }

            if (isCreate)
            {
                // In create mode, answering No skips the review and returns true, so the file goes
                // ahead; answering Yes falls through to the listing below and returns false, which
                // stops ExecuteFile.
                if (verifyCategory == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyCategory == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyCategory == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // A clean batch returns here without touching the message list or the label.
            if (verifyCategory == eVerifyFile.Pass)
            {
                return true;
            }

            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];

           // Fills the left list so that the user can open each flagged record from it.
           batchFileMessageList.Build(CoreController, BatchFileMessages);

            // Opening the standard environment only makes sense once there are messages to work
            // through.
            tsbWorkStandard.Enabled = (BatchFileMessages.Count > 0);

            return false;
        }

        /// <summary>
        /// Each guard short-circuits in order: login, both buttons enabled, settings loaded, batch
        /// verified in create mode, and at least one record to submit. A failure at any step leaves
        /// the buttons as they were.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() ||
                !tsbFileCreate.Enabled || !tsbBatchVerify.Enabled ||
                !LoadFileSettings(true) ||
                !ExecuteVerify(true) ||
                !ValidRecordCount())
            {
                return false;
            }

            // After a successful run both buttons stay disabled; only fc_Control_FileSettingsReset
            // turns them back on, so the same settings cannot create a second file.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // The file name comes from the clinic year, batch year, period, institution display
            // and the current sequence number, so it must be built before UpdateSequenceNumber
            // advances that number.
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_OCAN.Execute(fc_Control.BatchFileSettings.ClinicYear, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            // The full path, not just the folder, is what CreateFileCIHI receives as its argument.
            string pathFileOutput = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
            // A failed build means fc_Data returned no content set; the buttons are re-enabled so
            // the user can retry.
            if (!CreateFileCIHI(pathFileOutput))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // Runs the batch record commands from fc_Data only after the file has been built.
            ICommands commands = fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // Advances the sequence number and the batch period only after the file is written, so
            // a failure above leaves both untouched.
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();

            // Removes this user's OCAN batch lock for the same care type, institution and date
            // range that the settings describe.
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.OCAN, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);

            fc_Data.DisplayCreatedFiles(fileFolderPath, pathFileOutput);

            return true;
        }

        // File Create Methods
        // *******************
        private bool SetFileSettings(bool isCreate)
        {
            if (!fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            fc_Data.SetUpBatchKey();

            return true;
        }

        /// <summary>
        /// Warning checks run before error checks, and a failure in either stops before any batch
        /// data is loaded. An already loaded batch is resynced against the settings instead of
        /// being loaded again.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
            {
                return false;
            }

            eLoadFile loadFile;
            if (fc_Data.BatchLoaded)
            {
                loadFile = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                loadFile = fc_Data.LoadBatchData(CoreController, fc_Control.BatchFileSettings);
            }

            // Any result not listed here goes on to create a new message collection for these
            // settings and returns true.
            switch (loadFile)
            {
                case eLoadFile.Fail:
                {
                    return false;
                }

                case eLoadFile.No:
                {
                    return false;
                }

                // This result writes a closing file for the period; false is still returned, so no
                // verify or create follows.
                case eLoadFile.CloseFile:
                {
                    CreateFileClose();
                    return false;
                }

                case eLoadFile.Grouper:
                {
                    return false;
                }
            }

            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);

            return true;
        }

        /// <summary>
        /// Checks run in order and the first failure returns false. The write-access call's result
        /// does not affect the outcome.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.ClinicYear))
            {
                return false;
            }

            // This facility file check runs here only when IsFileCreate is true;
            // CheckFileSettingsWarn runs the same check when it is false. The facility name is
            // "OCAN_CI" followed by the clinic year.
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "OCAN_CI" + fc_Control.BatchFileSettings.ClinicYear))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.OCAN, fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.OCAN, fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// None of these checks run again once a batch is loaded, so they apply only to the first
        /// load under a given set of settings.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded)
            {
                return true;
            }

            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "OCAN_CI" + fc_Control.BatchFileSettings.ClinicYear))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        private bool ValidRecordCount()
        {
            // && binds tighter than ||. An empty batch always fails, while zero valid records fail
            // only when the LORLANIXCoder setting does not parse true. For example, 12 records with
            // 0 valid and the setting not true gives the message and false.
            if (fc_Data.CountCurrentBatchAll == 0 || fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Returns false without writing anything when fc_Data gives no content set. The argument
        /// is the full output path.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            FileContentsCIHI.Clear();

            DataSet dataSetBatchFileContent = fc_Data.GetBatchFileContent();

            if (dataSetBatchFileContent != null)
            {
                // The data set is disposed after the loop; the lines are already copied into
                // FileContentsCIHI, so the write below does not need it.
                using (dataSetBatchFileContent)
                {
                    int batchRecordCount = dataSetBatchFileContent.Tables[0].Rows.Count;

                    // Records the row count on fc_Data before the loop starts.
                    fc_Data.BatchRecordCount = batchRecordCount;

                    progressBar.Value = 0;
                    progressBar.Maximum = batchRecordCount;

                    int progress = 0;
                    foreach (DataRow dataRow in dataSetBatchFileContent.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());

                        CheckBatchRecordLineOCAN(recordID, dataRow);

                        UpdateProgressBarCreate(++progress);
                    }
                }

                // Written after the using block ends, from the list that was built inside it.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes a file for the current name and sequence number from a cleared list, so it has no
        /// record lines, then marks the period closed and advances the sequence number, the close
        /// flag and the batch period.
        /// </summary>
        private bool CreateFileClose()
        {
            FileContentsCIHI.Clear();

            progressBar.Value = 0;
            // Maximum 1 with a single UpdateProgressBarCreate(1) call shows the bar as full once
            // the file is written.
            progressBar.Maximum = 1;

            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // Built with the sequence number as it stands before UpdateSequenceNumber below.
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_OCAN.Execute(fc_Control.BatchFileSettings.ClinicYear, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            string pathFileOutput = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);

            cCreateBatchFileStream.Execute(pathFileOutput, FileContentsCIHI);

            // The close flag is set before UpdatePeriodClose is called.
            fc_Control.BatchFileSettings.PeriodClose = "1";
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdatePeriodClose();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();

            UpdateProgressBarCreate(1);

            fc_Data.DisplayCreatedFiles(fileFolderPath, pathFileOutput);

            return true;
        }

        /// <summary>
        /// Joins Section1 to Section4 of the row into one string and adds it to FileContentsCIHI,
        /// with no separator. A column holding a database null reads as DBNull, whose ToString is
        /// empty, so it adds nothing; a row whose four sections are all empty still adds an empty
        /// string.
        /// </summary>
        private void CheckBatchRecordLineOCAN(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder stringBuilder = new StringBuilder();
            if (content["Section1"] != null)
            {
                stringBuilder.Append(content["Section1"].ToString());
            }
            if (content["Section2"] != null)
            {
                stringBuilder.Append(content["Section2"].ToString());
            }
            if (content["Section3"] != null)
            {
                stringBuilder.Append(content["Section3"].ToString());
            }
            if (content["Section4"] != null)
            {
                stringBuilder.Append(content["Section4"].ToString());
            }
            FileContentsCIHI.Add(stringBuilder.ToString());
        }

        /// <summary>
        /// The value is clamped because ProgressBar.Value throws when it is above Maximum. For
        /// example, with Maximum 10 and 12 rows, calls 11 and 12 both set 10.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);

            progressBar.Value = progress;
            // Lets the label and bar repaint during the loop; this is also why ExecuteVerify
            // disables the verify button.
            Application.DoEvents();
        }

        /// <summary>
        /// Same clamping as the verify version, but the label text is built from the invalid count
        /// instead of the skipped count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, progressBar.Maximum, fc_Data.CountInvalid);

            progressBar.Value = progress;
            Application.DoEvents();
        }

        //Methods - Modules
        //*****************
        private void HideModules()
        {
            // Only module windows are hidden; any other child controls of pnlModule are left
            // alone.
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides every module window and then shows the first one whose module ID matches; if none
        /// matches, all of them stay hidden.
        /// </summary>
        private void ShowModule(eModuleID moduleID)
        {
            HideModules();

            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    ModuleSubToolWindow moduleSubToolWindow = (ModuleSubToolWindow)control;
                    if (moduleSubToolWindow.Module.ModuleElement.ModuleID == moduleID)
                    {
                        control.Visible = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the panel control first and then asks the module window to place input focus;
        /// only the first match is used.
        /// </summary>
        private void FocusModule(eModuleID moduleID)
        {
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    ModuleSubToolWindow moduleSubToolWindow = (ModuleSubToolWindow)control;
                    if (moduleSubToolWindow.Module.ModuleElement.ModuleID == moduleID)
                    {
                        control.Focus();
                        moduleSubToolWindow.SetInputFocus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Each successful call adds a new Fill-docked module window to pnlModule after hiding the
        /// existing ones, so the new window is the visible one.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            HideModules();

            SetModule(moduleID);
            if (Module == null)
            {
                return;
            }

            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(CoreController, Module);
            pnlModule.Controls.Add(moduleSubToolWindow);
        }

        private void CloseModules()
        {
        }

        /// <summary>
        /// Turns off batch mode so that a record opened from the message list is verified as a
        /// single record. If the load fails, nothing is edited or focused.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (Module == null)
            {
                return;
            }

            Module.IsBatchVerify = false;

            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            // The record is put into edit and verified before focus moves, so the module's
            // messages reflect it when the user sees it.
            DoEditRecord();
            DoVerifyRecord();
            FocusModule(Module.ModuleElement.ModuleID);

            // Navigation to the flagged field and occurrence only happens when the lookup returns
            // a field.
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        //Methods - Controls
        //******************
        private void DoEditRecord()
        {
            // Nothing happens when there is no module, or when the record is Idle or Read.
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Read)
            {
                return;
            }

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Verifies the record with the batch edit library and the inverse of the keep-disabled
        /// setting. Only an Error result from the system or EMT side stops it here; warnings still
        /// go on to the splash dialog.
        /// </summary>
        private void DoSaveRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            DateTime dtStart = DateTime.Now;

            Module.Messages.Close();

            IVerifyType vt = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);

            DateTime dtStop = DateTime.Now;
            TimeSpan ts = dtStop.Subtract(dtStart);

            if (vt.VerifyTypeSystem == eVerifyType.Error || vt.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            dtStart = DateTime.Now;

            // Shown modally with the current module, so the method waits until the dialog closes
            // before putting the record back into edit.
            fSplash fSplash = new fSplash(Module);
            fSplash.ShowDialog();

            dtStop = DateTime.Now;
            ts = dtStop.Subtract(dtStart);

            DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Uses the same edit library and disabled-value option as DoSaveRecord, so a manual verify
        /// and a save give the same messages.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        private void DoReportRecord()
        {
            // Passes the current Module as it is, with empty strings for both text arguments.
            cShowReportViewWindow.Execute(CoreController, Module, string.Empty, string.Empty);
        }

        private void DoReportBatch()
        {
            // Needs only synced settings, not a loaded batch; the report uses the institution
            // system and report parameters built with "N" and "N".
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        //Methods - Tools
        //***************
        private void HideTools()
        {
            // Returns without hiding anything when no module is set.
            if (Module == null)
            {
                return;
            }

            messageToolWindow.Visible = false;
            visitHistoryToolWindow.Visible = false;
            grouperToolWindow.Visible = false;
            fieldAuditToolWindow.Visible = false;
            recordHistoryToolWindow.Visible = false;
            interchangeHistoryToolWindow.Visible = false;
            fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Builds each tool's content for the current module; when none of the windows is visible
        /// afterwards, the message list is shown so the tool area is not left blank.
        /// </summary>
        private void CreateTools()
        {
            if (Module == null)
            {
                return;
            }

            messageToolWindow.CreateSubTool(Module);
            visitHistoryToolWindow.CreateSubTool(Module);
            grouperToolWindow.CreateSubTool(Module);
            fieldAuditToolWindow.CreateSubTool(Module);
            recordHistoryToolWindow.CreateSubTool(Module);
            interchangeHistoryToolWindow.CreateSubTool(Module);
            fileCreateHistoryToolWindow.CreateSubTool(Module);

            if (!messageToolWindow.Visible && !visitHistoryToolWindow.Visible && !grouperToolWindow.Visible && !fieldAuditToolWindow.Visible && !recordHistoryToolWindow.Visible && !interchangeHistoryToolWindow.Visible && !fileCreateHistoryToolWindow.Visible)
            {
                messageToolWindow.Visible = true;
            }
        }

        private void ActivateTools()
        {
            if (Module == null)
            {
                return;
            }

            messageToolWindow.ActivateSubTool(Module);
            visitHistoryToolWindow.ActivateSubTool(Module);
            grouperToolWindow.ActivateSubTool(Module);
            fieldAuditToolWindow.ActivateSubTool(Module);
            recordHistoryToolWindow.ActivateSubTool(Module);
            interchangeHistoryToolWindow.ActivateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);
        }

        /// <summary>
        /// The message list is the only tool window whose selection event is handled; picking a
        /// message field moves the module to that field.
        /// </summary>
        private void AddToolMessages()
        {
            messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            messageToolWindow.Dock = DockStyle.Fill;
            messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(messageToolWindow_MessageFieldSelected);

            pnlTools.Controls.Add(messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            visitHistoryToolWindow.Dock = DockStyle.Fill;
            visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            pnlTools.Controls.Add(visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            grouperToolWindow.Dock = DockStyle.Fill;
            grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            pnlTools.Controls.Add(grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            fieldAuditToolWindow.Dock = DockStyle.Fill;
            fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            pnlTools.Controls.Add(fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            recordHistoryToolWindow.Dock = DockStyle.Fill;
            recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            pnlTools.Controls.Add(recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            pnlTools.Controls.Add(interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            pnlTools.Controls.Add(fileCreateHistoryToolWindow);
        }

        // Event Handlers - Main
        // *********************
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // Restores the saved screen settings with 100 and 100 as the last two arguments before
            // Build runs.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            Build();
        }

        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            // Keys match the tooltips: F7 save, F8 cancel, F10 report, F11 verify, F12 create;
            // Shift with F10 or F11 switches to the batch version.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            else if (e.KeyCode == Keys.F7)
            {
                DoSaveRecord();
            }

            else if (e.KeyCode == Keys.F8)
            {
                DoCancelRecord();
            }

            else if (e.KeyCode == Keys.F10)
            {
                if (e.Shift)
                {
                    DoReportBatch();
                }
                else
                {
                    DoReportRecord();
                }
            }

            else if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                {
                    ExecuteVerify(false);
                }
                else
                {
                    DoVerifyRecord();
                }
            }

            else if (e.KeyCode == Keys.F12)
            {
                ExecuteFile();
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // Asks only when settings are loaded; answering No cancels the close.
            // tsbWorkStandard_Click changes the status before closing so that it skips this
            // question.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Cleanup and saving the screen settings run only when the close goes ahead.
            fc_Data.Reset();
            CloseModules();
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        // Event Handlers - File
        // *********************
        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            // The boolean result is not needed here; a failed or flagged verify has already
            // updated the message list and label.
            ExecuteVerify(false);
        }

        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            ExecuteFile();
        }

        // Event Handlers - Report
        // ***********************
        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }

        // Event Handlers - Lock
        // *********************
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            // Settings are synced first because the lock report is filtered by institution system
            // and date range.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            // Clears record locks for the institution and date range in the synced settings; it is
            // shown only to coders or when the profile allows it.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        //Event Handlers - Re-Set
        //***********************
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            // The reset only runs when the check for this institution, date range and care type
            // passes; otherwise nothing happens and no message is shown.
            if (cCheckReSetSubmitCIHI_OCAN_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, fc_Control.BatchFileSettings.CareType))
            {
                cReSetSubmitCIHI_OCAN_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, fc_Control.BatchFileSettings.CareType);

                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        // Event Handlers - Tool Strip
        // ***************************
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // Acts only when settings are loaded and the last verify produced messages; otherwise
            // the click does nothing.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && BatchFileMessages != null && BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    IsWorkStandard = true;
                    // Changing the status before Close means FormClosing_EventHandler does not ask
                    // about cancelling the settings a second time.
                    fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                    Close();
                }
            }
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            DoSaveRecord();
        }

        private void tbCancel_Click(object sender, EventArgs e)
        {
            DoCancelRecord();
        }

        private void tbVerify_Click(object sender, EventArgs e)
        {
            DoVerifyRecord();
        }

        private void tbReports_Click(object sender, EventArgs e)
        {
            DoReportRecord();
        }

        // Event Handlers - Menu Strip
        // ***************************
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            // Each tool menu handler does nothing without a current module; otherwise it hides all
            // tools and shows one. Unlike the others, the message list needs no ShowSubTool call.
            if (Module == null)
            {
                return;
            }

            HideTools();
            messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            visitHistoryToolWindow.ShowSubTool(Module);
            visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            grouperToolWindow.ShowSubTool(Module);
            grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            fieldAuditToolWindow.ShowSubTool(Module);
            fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            recordHistoryToolWindow.ShowSubTool(Module);
            recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            interchangeHistoryToolWindow.ShowSubTool(Module);
            interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        // Event Handlers - File Settings
        // ******************************
        private void fc_Control_FileSettingsReset()
        {
            // Undoes the button state left by a successful ExecuteFile and clears every batch
            // result, so a fresh verify or create can start under the new settings.
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;

            fc_Data.Reset();

            batchFileMessageList.Clear();

            lblProgress.Text = "No Records Selected";

            progressBar.Value = 0;

            CloseModules();

            // Set to null last; BatchVerify and tsbWorkStandard_Click cannot use the old messages
            // until LoadFileSettings builds a new collection.
            BatchFileMessages = null;
        }

        // Event Handlers - Batch Message List
        // ***********************************
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // LoadModule leaves Module null when the module cannot be set, which is the case
            // reported by the error message below.
            LoadModule(moduleID);
            if (Module == null)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
            }
            else
            {
                LoadRecord(recordID, fieldKey, occurrence);
            }

            // Focus goes to the first child of pnlModule whenever the panel has any, even after
            // the error message.
            if (pnlModule.Controls.Count > 0)
            {
                pnlModule.Controls[0].Focus();
            }
        }

        // Event Handlers - Message Tool Window
        // ************************************
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            // Ignores the selection when no module is loaded or no field is attached to the
            // message.
            if (Module == null || messageField == null)
            {
                return;
            }

            IField field = Module.Fields[messageField.FieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }
    }
}
