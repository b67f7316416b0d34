/*
 * Runs a batch file-create screen that verifies records chosen through fc_Control and fc_Data,
 * then writes a CIHI submission file and, when cCheckMADE accepts the profile's province number, a
 * second MADE file. Batch verify and file create follow one path. LoadFileSettings syncs the
 * settings, runs the warning and error checks, and loads or syncs the batch data. BatchVerify runs
 * cBatchVerify on each row and collects the messages, and ExecuteFile then streams header and
 * record lines built from a content data set. Picking a message loads that record into an embedded
 * module window with tool panes, where it can be edited, verified and saved. Toolbar buttons are
 * disabled around loops that call Application.DoEvents, so their Enabled checks stop a second run
 * from starting inside the first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateSubmitSDS : Form
    {
        #region Constructors

        /// <summary>
        /// Sets the starting state and wires the handlers, but does not create Module. Module stays
        /// null until the Load event runs Build, and the module window and tool panes are not built
        /// until LoadModule runs on the first message selection.
        /// </summary>
        public fFileCreateSubmitSDS(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            // IsWorkStandard is set to true only in tsbWorkStandard_Click. BatchFileMessages stays
            // null until LoadFileSettings reaches its default branch.
            this.IsWorkStandard = false;
            this.BatchFileMessages = null;
            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;

            this.Module = null;
            // One line buffer per output file. Each create method clears its own buffer before
            // filling it.
            this.FileContentsCIHI = new List<string>();
            this.FileContentsMADE = new List<string>();
            this.ContentRecordCount = 0;
            this.CurrentRecord = 0;
            this.BatchNumber = 0;
            IsModuleControlLoaded = false;
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            // Set up captions
            this.Text = " WinRecs Tools - SDS File Create - Submission ";

            // Clear Lock is shown to LORLANIXCoder users, or to anyone when the LockRecordMode
            // profile element is exactly "1". Reset is shown to LORLANIXCoder users only.
            this.tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            this.tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;

            // tsbWorkStandard stays disabled until BatchVerify finds messages and lists them in
            // batchFileMessageList.
            this.tsbWorkStandard.Enabled = false;
            // tlStatus is hidden from the start, and nothing in this class shows it again.
            this.tlStatus.Visible = false;

            // Set up tools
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
            // Record Update History is visible only when the AccessUpdateHistory profile element
            // passes cCommonMethods.ParseBoolean as true.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // Whatever these read-access checks decide, the assignments that follow hide chart
            // activity, deficiency history, chart deficiency and request history anyway.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            // These nine menu items get no Click handler in this constructor. The other seven
            // items are the ones wired below.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;

            // Set up event handlers
            this.Load += new System.EventHandler(this.FormLoad_EventHandler);
            // The designer sets KeyPreview, so this handler sees Escape and F7 to F12 before the
            // focused child control does.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_EventHandler);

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

            // After a successful ExecuteFile, these two fc_Control events are the only code here
            // that turns tsbFileCreate back on.
            this.fc_Control.FileAllowCreate += new FileAllowCreateHandler(this.fc_Control_FileAllowCreate);
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);

            // Selecting a message row loads its record into the module window through LoadModule
            // and LoadRecord.
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set to true only in tsbWorkStandard_Click, just before the form closes.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Replaced with a new instance on each successful LoadFileSettings, and set to null by
        /// fc_Control_FileSettingsReset. ExecuteVerify calls Clear on it, so it must already be set
        /// by then.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }

        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        /// <summary>
        /// Created in Build from the Load event, and null before the form has loaded.
        /// </summary>
        private IModule Module { get; set; }

        private List<string> FileContentsCIHI { get; set; }

        private List<string> FileContentsMADE { get; set; }

        /// <summary>
        /// ContentRecordCount is the row count of the content set being written. CurrentRecord
        /// counts the rows already turned into lines, and BatchNumber holds the batch of the last
        /// header written, with 0 meaning none yet.
        /// </summary>
        private int ContentRecordCount { get; set; }

        private int CurrentRecord { get; set; }

        private int BatchNumber { get; set; }

        /// <summary>
        /// Set once by LoadModule before the tool panes are added. The tool, menu and record
        /// methods return early while it is false, because the module window and panes do not exist
        /// yet.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Module is created for the file-create owner, the user's role and the CurrentSDS module.
        /// fc_Control then receives the settings that were passed to the constructor.
        /// </summary>
        private void Build()
        {
            Module = CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentSDS);
            this.fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Shared by batch verify (isCreate false) and file create (isCreate true). In create mode
        /// it skips LoadFileSettings because ExecuteFile has just run it. In verify mode it loads
        /// the settings itself and stops if they fail.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            // Runs before the guards below, so it happens even when verification then returns
            // early.
            this.fc_Control.CheckCompleteReverify();

            // Returns false without verifying when the login check fails, when a verify is already
            // running (its button is disabled), when settings fail to load, or when there is no
            // batch data set.
            if (!cCheckLogInStatus.GetInstance().Execute() ||
                !this.tsbBatchVerify.Enabled ||
                (!isCreate && !LoadFileSettings(isCreate)) || this.fc_Data.BatchDataSet == null)
                return false;

            // DoEvents in the progress updates can dispatch another click or Shift+F11 mid-loop.
            // That nested call fails the Enabled check above while this button is off.
            this.tsbBatchVerify.Enabled = false;

            // Clears messages from an earlier run so the result classification reflects only this
            // pass.
            this.BatchFileMessages.Clear();
            this.progressBar.Value = 0;
            // The maximum comes from CountVerify and not from the row count.
            // UpdateProgressBarVerify clamps any progress value above it.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            bool result = BatchVerify(isCreate);

            // Re-enabled whatever BatchVerify returns, so a failed verify can be run again.
            this.tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Returns true when the batch passes, or in create mode when the user declines to review
        /// the messages. Otherwise it lists the messages and returns false, which in create mode
        /// stops ExecuteFile before any file is written.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;

            // Marks the module as running in batch mode. LoadRecord sets this back to false before
            // it loads a single record.
            Module.IsBatchVerify = true;

            foreach (DataRow row in fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key comes from fc_Data and not from the row, so every iteration parses
                // the same value.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // The IsValid and IsCustomValid columns are parsed into eVerifyType, with
                // eVerifyType.Idle given to ParseEnum as the fallback.
                cVerifyType VerifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));

                // Messages for each record pile up in BatchFileMessages across the whole loop. Its
                // MajorMessageType values, read after the loop, decide the result.
                var test = cBatchVerify.Execute(batchKey, VerifyType, this.fc_Control.BatchFileSettings, this.BatchFileMessages, Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));

                UpdateProgressBarVerify(++progress);
            }

            // Refreshes the valid count once all rows are verified. ValidRecordCount reads
            // CountValid right after this in the create path.
            this.fc_Data.SetBatchValidCount();
            // Stays Pass unless a branch below matches. For a user who is not a LORLANIXCoder,
            // with system None and EMT EMT_Error, the second test sets Error.
            eVerifyFile resultStatus = eVerifyFile.Pass;
            // A LORLANIXCoder stops on any system or EMT message at all. Other users get Warn,
            // which is tested before the error types, so a warning in either set yields Warn even
            // when the other set holds an Edit.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                    resultStatus = eVerifyFile.LORLANIXCoder;
            }
            else
            {
                if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                    resultStatus = eVerifyFile.Warn;
                else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                         BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                    resultStatus = eVerifyFile.Error;
            }

            // In create mode, answering NO returns true and file creation goes on. Any other
            // answer falls through to list the messages and return false.
            if (isCreate)
            {
                if (resultStatus == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                        return true;
                }
                else if (resultStatus == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                        return true;
                }
                else if (resultStatus == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                        return true;
                }
            }

            // A Pass result skips the message list entirely, so tsbWorkStandard stays as it was.
            if (resultStatus == eVerifyFile.Pass)
                return true;

            // Any result other than Pass fills batchFileMessageList. tsbWorkStandard is enabled
            // only when at least one message exists.
            this.lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];

            this.batchFileMessageList.Build(CoreController, BatchFileMessages);
            this.tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            return false;
        }

        /// <summary>
        /// Login, both buttons enabled, settings loaded, verify in create mode and a non-zero valid
        /// count must all pass, in that order. The first failure returns false before any file or
        /// database change.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() ||
                !this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled ||
                !LoadFileSettings(true) ||
                !ExecuteVerify(true) || !ValidRecordCount())
                return false;

            // On success both buttons stay disabled. FileSettingsReset turns both back on, and
            // FileAllowCreate can turn tsbFileCreate back on.
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            bool useMADE = false;
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

            // The name is built from the current SequenceNumber. UpdateSequenceNumber runs only
            // after both files and the record commands, so both file names carry the same
            // sequence.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
            // For a FileFolder of "D:\Out" and a generated name N, the path is "D:\Out\N".
            string filePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            string filePathMADE = "";
            // CIHI

            if (!CreateFileCIHI(filePath))
            {
                // When CreateFileCIHI returns false, the buttons come back and the method stops.
                // No MADE file is written, no record commands run, and the settings are not
                // advanced.
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // MADE

            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                // The MADE name goes into slot 1 of the settings' file names. Slot 0 holds the
                // CIHI name.
                this.fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitMADE_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
                filePathMADE = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(1);
                // useMADE stays false when the province check fails, and is then passed to
                // BatchRecordCommands.
                useMADE = CreateFileMADE(filePathMADE);
            }

            // The record commands are built and run only after the files are written. The settings
            // are then advanced and the user's batch lock is deleted.
            ICommands commands = fc_Data.BatchRecordCommands(useMADE);
            cDataAccess.GetInstance().ExecuteStatements(commands);

            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
            // The lock is identified by user, SDS module type, care type, institution and date
            // range, the same values used to check batch locks in CheckFileSettingsError.
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, this.fc_Control.BatchFileSettings.CareType, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            // An empty filePathMADE is passed when no MADE file was written.
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePath, filePathMADE);

            return true;
        }

        /// <summary>
        /// The light setup used by reports, lock tools and reset. It syncs the settings and sets up
        /// the batch key, with no warning or error checks and no data load.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            // Returns false as soon as fc_Control refuses to sync, leaving the batch key
            // untouched.
            if (!this.fc_Control.SyncSettings(isCreate))
                return false;

            this.fc_Data.SetUpBatchKey();

            return true;
        }
        /// <summary>
        /// Warning checks run before error checks, and the batch data is loaded or synced only when
        /// both pass.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
                return false;

            eLoadFile result; 

            // The first call loads the batch. Later calls sync the data already loaded with any
            // changed settings.
            if (this.fc_Data.BatchLoaded)
                result = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            else
                result = this.fc_Data.LoadBatchData(Module.CoreController, this.fc_Control.BatchFileSettings);

            // Fail, No and Grouper return false with no further action here. CloseFile writes the
            // period-close files first, then still returns false, so neither verify nor file
            // create continues.
            switch (result)
            {
                case eLoadFile.Fail:
                    return false;
                case eLoadFile.No:
                    return false;
                case eLoadFile.CloseFile:
                    CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
                default:
                    // A new message collection tied to the current settings is made for each
                    // successful load.
                    this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);
                    return true;
            }
        }

        /// <summary>
        /// Each check can stop the load, and the first one that fails returns false.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
                return false;

            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings))
                return false;

            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear))
                return false;

            // For a create run the facility file is checked here under the name "SDS_FI_" plus the
            // batch year, for example "SDS_FI_2023". Other runs check it in CheckFileSettingsWarn
            // on first load only.
            if (this.fc_Control.BatchFileSettings.IsFileCreate &&
                !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "SDS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                return false;

            // Batch locks are checked for this user before record locks for the batch settings.
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, this.fc_Control.BatchFileSettings))
                return false;

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.SDS, this.fc_Control.BatchFileSettings))
                return false;

            return true;
        }

        private bool CheckFileSettingsWarn()
        {
            // Don't ask again if have warnings (passed already by reload function)
            if (this.fc_Data.BatchLoaded)
                return true;

            // Each of these checks runs only on the first load, and the first false result stops
            // the load.
            if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings))
                return false;

            if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings))
                return false;

            if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings))
                return false;

            // The counterpart of the facility check in CheckFileSettingsError, applied when the
            // run is not a file create.
            if (!this.fc_Control.BatchFileSettings.IsFileCreate &&
                !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "SDS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                return false;

            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings))
                return false;

            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings))
                return false;

            return true;
        }

        /// <summary>
        /// CountValid is refreshed by SetBatchValidCount in BatchVerify, which ExecuteFile runs
        /// just before this.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (this.fc_Data.CountValid == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The parameter is the full file path, not a folder. CurrentRecord and BatchNumber are
        /// reset so that the first row always starts a new batch header. If GetBatchFileContent
        /// returns null, nothing is written and the method returns false.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            this.CurrentRecord = 0;
            this.BatchNumber = 0;

            this.FileContentsCIHI.Clear();

            // The data set is disposed when the using block ends. The file is then written from
            // the FileContentsCIHI buffer, so no row is needed after the loop.
            DataSet dataSet = fc_Data.GetBatchFileContent();

            if (dataSet != null)
            {
                using (dataSet)
                {
                    // ContentRecordCount must be set before the first CheckBatchRecordLineSDS
                    // call, because each header's record count is derived from the rows still
                    // remaining.
                    this.ContentRecordCount = dataSet.Tables[0].Rows.Count;
                    // fc_Data keeps the CIHI row count. CreateFileMADE does not change it.
                    this.fc_Data.BatchRecordCount = this.ContentRecordCount;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;

                    int progress = 0;
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        CheckBatchRecordLineSDS(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                var result = cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
            }

            return dataSet != null;
        }
        private bool CreateFileMADE(string fileFolderPath)
        {
            // The CIHI pass leaves CurrentRecord and BatchNumber at their end values. Without this
            // reset, a MADE first row whose batch matched the last CIHI batch would get no header.
            this.CurrentRecord = 0;
            this.BatchNumber = 0;

            this.FileContentsMADE.Clear();

            DataSet dataSet = fc_Data.GetBatchFileContentMADE();

            if (dataSet != null)
            {
                using (dataSet)
                {
                    // Only the progress bar and header counts use this MADE row count.
                    // fc_Data.BatchRecordCount keeps the CIHI count.
                    this.ContentRecordCount = dataSet.Tables[0].Rows.Count;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;

                    int progress = 0;

                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        CheckBatchRecordLineMADE(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                var result = cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsMADE);
            }

            return true;
        }
        /// <summary>
        /// Writes period-close files that hold a single header line each, with batch "01", count
        /// "000" and state "B". A BatchPeriod of "7" is padded to "07".
        /// </summary>
        private bool CreateFileClose()
        {
            this.FileContentsMADE.Clear();
            this.FileContentsCIHI.Clear();

            this.progressBar.Value = 0;
            this.progressBar.Maximum = 1;
            // CIHI
            this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_SDS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "01", "000", "B"));

            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            // The names use the current sequence number before UpdateSequenceNumber advances it,
            // the same way ExecuteFile does.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
            string filePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            string filePathMADE = "";
            
            var result = cCreateBatchFileStream.Execute(filePath, this.FileContentsCIHI);

            // MADE
            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                this.fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitMADE_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
                filePathMADE = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(1);

                this.FileContentsMADE.Add(cGetControlHeaderSubmitMADE_SDS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "01", "000", "B"));

                result = cCreateBatchFileStream.Execute(filePathMADE, this.FileContentsMADE);
            }

            // Unlike ExecuteFile, this path runs no record commands and deletes no batch lock. It
            // only marks the period closed and advances the settings.
            this.fc_Control.BatchFileSettings.PeriodClose = "1";
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
      
            // Progress is set straight to its maximum of 1 once both files are written.
            UpdateProgressBarCreate(1);
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePath, filePathMADE);

            return true;
        }

        private void CheckBatchRecordLineSDS(long recordID, DataRow content)
        {
            // A null row adds nothing and does not advance CurrentRecord.
            if (content == null)
                return;

            string batchState = "A";

            // A header is written each time the batch number changes from the previous row's. Rows
            // of one batch must therefore be adjacent, or that batch gets more than one header.
            int batchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());

            int batchCount = 100;
            
            if (batchNumber != this.BatchNumber)
            {
                this.BatchNumber = batchNumber;

                // With 250 rows in batches 1, 2 and 3, batch 1 sees 250 remaining and writes count
                // 100 with "A". Batch 2 sees 150 and also writes 100 with "A". Batch 3 sees 50 and
                // writes 50 with "B".
                int record = this.ContentRecordCount - this.CurrentRecord;

                if (record <= 100)
                {
                    batchCount = record;
                    batchState = "B";
                }

                this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_SDS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), this.BatchNumber.ToString(), batchCount.ToString(), batchState));
            }

            // Counted after the header, so a header's remaining count includes the row that opened
            // its batch.
            this.CurrentRecord++;

            StringBuilder sb = new StringBuilder();

           
            // The columns are joined in this fixed order with no separators, and the order defines
            // the line layout. A DBNull column adds an empty string.
            sb.Append(content["ControlElements"].ToString());
            sb.Append(content["Fiscal2022Elements"].ToString());
            sb.Append(content["ControlElements2"].ToString());
            sb.Append(content["DemographicElements"].ToString());
            sb.Append(content["AdmissionElements"].ToString());
            sb.Append(content["DischargeElements"].ToString());
            sb.Append(content["PatServiceElements"].ToString());
            sb.Append(content["ProviderElements"].ToString());
            sb.Append(content["DiagnosisElements"].ToString());
            sb.Append(content["CancerStageElements"].ToString());
            sb.Append(content["InterventionElements"].ToString());
            sb.Append(content["SCUElements"].ToString());
            sb.Append(content["BOPElements"].ToString());
            sb.Append(content["MentalElements"].ToString());
            sb.Append(content["BloodElements"].ToString());
            sb.Append(content["ReproductiveElements"].ToString());
            sb.Append(content["GrouperElements"].ToString());
            sb.Append(content["ProjectElements"].ToString());
            sb.Append(content["Fiscal2018Elements"].ToString());
            sb.Append(content["CJRRIntervElements"].ToString());
            sb.Append(content["CJRR1Elements"].ToString());
            sb.Append(content["CJRR2Elements"].ToString());
            sb.Append(content["CJRR3Elements"].ToString());
            sb.Append(content["CJRR4Elements"].ToString());
            sb.Append(content["Mental2Elements"].ToString());
            sb.Append(content["Blood2Elements"].ToString());

            this.FileContentsCIHI.Add(sb.ToString());
        }
        private void CheckBatchRecordLineMADE(long recordID, DataRow content)
        {
            if (content == null)
                return;
            
            string batchState = "A";

            // Same header rule as the SDS line builder, but it writes to FileContentsMADE with the
            // MADE header format.
            int batchNumber = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
            int abstractNumber = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

            int batchCount = 100;

            if (batchNumber != this.BatchNumber)
            {
                this.BatchNumber = batchNumber;

                int record = this.ContentRecordCount - this.CurrentRecord;

                if (record <= 100)
                {
                    batchCount = record;
                    batchState = "B";
                }

                this.FileContentsMADE.Add(cGetControlHeaderSubmitMADE_SDS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), this.BatchNumber.ToString(), batchCount.ToString(), batchState));
            }

            this.CurrentRecord++;

            StringBuilder sb = new StringBuilder();

            // The MADE line uses its own column set and order, joined with no separators.
            sb.Append(content["ControlElements"].ToString());
            sb.Append(content["DemographicElements"].ToString());
            sb.Append(content["AbstractIdentificationElements"].ToString());
            sb.Append(content["NonResidentInfoElements"].ToString());
            sb.Append(content["DeathInfoElements"].ToString());
            sb.Append(content["ObstetricalInformationElements"].ToString());
            sb.Append(content["NewbornStillbornInformationElements"].ToString());
            sb.Append(content["AlternateLevelCareElements"].ToString());
            sb.Append(content["MentalHealthElements"].ToString());
            sb.Append(content["SupplementalDataElements"].ToString());
            sb.Append(content["DesignationNonALCDelayElements"].ToString());
            sb.Append(content["FacilityTransfersElements"].ToString());
            sb.Append(content["EmergencyRoomElements"].ToString());
            sb.Append(content["NewField2008_2009Elements"].ToString());
            sb.Append(content["NewField2011_2012Elements"].ToString());
            sb.Append(content["NewField2013_2014Elements"].ToString());
            sb.Append(content["NewField2014_2015Elements"].ToString());
            sb.Append(content["AlternateLevelCareElements2"].ToString());


            this.FileContentsMADE.Add(sb.ToString());
        }

        private void UpdateProgressBarVerify(int progress)
        {
            // ProgressBar.Value above Maximum throws ArgumentOutOfRangeException, so the value is
            // clamped first.
            if (progress > this.progressBar.Maximum)
                progress = this.progressBar.Maximum;

            // The verify label is given CountSkip, while the create label is given CountInvalid.
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
            this.progressBar.Value = progress;

            // DoEvents repaints the bar and label during the loop, and it also processes pending
            // clicks and keys, which is why callers disable their buttons.
            System.Windows.Forms.Application.DoEvents();
        }

        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
                progress = this.progressBar.Maximum;

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);
            this.progressBar.Value = progress;

            System.Windows.Forms.Application.DoEvents();
        }

        private void FocusModule()
        {
            // LoadModule puts a single ModuleSubToolWindow in pnlModule. The loop focuses the
            // first one it finds and stops.
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    control.Focus();
                    ((ModuleSubToolWindow)control).SetInputFocus();
                    break;
                }
            }
        }

        private void LoadModule()
        {
            if (this.IsModuleControlLoaded)
                return;

            // Set before the AddTool calls because each returns early while it is false. Setting
            // it afterwards would leave every pane null, and the message pane line at the end
            // would fail.
            this.IsModuleControlLoaded = true;

            var moduleSubToolWindow = new ModuleSubToolWindow();

            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = Module.ModuleElement.ModuleTitle;

            moduleSubToolWindow.Fill(CoreController, Module);

            // Anything already in pnlModule is removed before the module window is added.
            pnlModule.Controls.Clear();
            pnlModule.Controls.Add(moduleSubToolWindow);

            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            // Every pane is fill-docked in pnlTools, so all are hidden and then the message list
            // is shown as the default.
            HideTools();

            messageToolWindow.Visible = true;
        }

        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!this.IsModuleControlLoaded)
                return;

            // Single-record mode, as opposed to the batch mode set in BatchVerify.
            Module.IsBatchVerify = false;

            // Load record data
            if (!cRecordLoad.Execute(Module, recordKey))
                return;

            // Do edits implied by the data
            DoEditRecord();

            // Verify the loaded record
            DoVerifyRecord();

            // The focus must be set to the module before we handle the search for field key.
            FocusModule();

            // Jump to the desired field if found
            IField field = Module.Fields[fieldKey];

            // A field key with no match in Module.Fields leaves the focus on the module without
            // moving to a field.
            if (field != null)
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
        }

        private void DoEditRecord()
        {
            // Runs cRecordEdit only when the record state is neither Idle nor Edit.
            if (!this.IsModuleControlLoaded || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit))
                return;

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        private void DoSaveRecord()
        {
            if (!this.IsModuleControlLoaded || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle))
                return;

            DateTime timer = DateTime.Now;

            this.Module.Messages.Close();
            // Passes the inverse of KeepDisabledValue, together with the batch's edit library.
            var verifyTypeResult = cRecordVerifySystem.Execute(Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);

            TimeSpan timerVerify = DateTime.Now.Subtract(timer);

            // A system or EMT error blocks the save and shows the required-fields message.
            // Warnings do not block.
            if (verifyTypeResult.VerifyTypeSystem == eVerifyType.Error || verifyTypeResult.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            timer = DateTime.Now;
            // The modal fSplash is given the Module. DoEditRecord runs once the dialog returns.
            fSplash splash = new fSplash(Module);
            splash.ShowDialog();

            TimeSpan timerSplash = DateTime.Now.Subtract(timer);

            DoEditRecord();
        }
        private void DoCancelRecord()
        {
            // Does nothing when no module is loaded or the record is Idle.
            if (!this.IsModuleControlLoaded || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle))
                return;

            cRecordCancel.Execute(Module);
        }

        private void DoVerifyRecord()
        {
            if (!this.IsModuleControlLoaded || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle))
                return;

            this.Module.Messages.Close();
            // The same verify call as DoSaveRecord, but its result is not used to block anything.
            cRecordVerifySystem.Execute(Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        private void DoReportBatch()
        {
            // Only SetFileSettings runs here, so a batch report needs no data load and no warning
            // or error checks.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;

            cLaunchReportSelect.Execute(CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        #region Window Update

        private void HideTools()
        {
            // The panes are null until LoadModule creates them, so this returns early before then.
            if (!IsModuleControlLoaded)
                return;

            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        private void AddToolMessages()
        {
            if (!this.IsModuleControlLoaded)
                return;

            // Only the message pane subscribes to a field-selection event. The other panes are
            // just created, activated and added.
            this.messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);
            // The sub tool is created for the Module before it is activated.
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }
        private void AddToolFileCreateHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;

            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }
        #endregion

        #endregion Methods

        #region EventHandlers

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // Screen settings are applied before Build creates the Module and initializes
            // fc_Control.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            Build();
        }

        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close goes through FormClosing, so the loaded-settings prompt can still cancel
                // it.
                Close();
                return;
            }

            if (e.KeyCode == Keys.F7)
            {
                DoSaveRecord();
                return;
            }

            if (e.KeyCode == Keys.F8)
            {
                DoCancelRecord();
                return;
            }

            if (e.KeyCode == Keys.F10)
            {
                // Shift+F10 is the batch report and plain F10 the record report, matching the
                // toolbar tooltips.
                if (e.Shift)
                    DoReportBatch();
                else
                    DoReportRecord();
                return;
            }

            if (e.KeyCode == Keys.F11)
            {
                // Shift+F11 runs a full batch verify, and plain F11 verifies only the loaded
                // record.
                if (e.Shift)
                    this.ExecuteVerify(false);
                else
                    DoVerifyRecord();
                return;
            }

            if (e.KeyCode == Keys.F12)
            {
                ExecuteFile();
                return;
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while settings are Loaded. tsbWorkStandard_Click changes the
            // status before it closes, so that path is not asked again.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Dispose of all the data tables etc.
            this.fc_Data.Reset();

            // Module exists only after LoadModule, so it is closed only in that case.
            if (IsModuleControlLoaded)
                Module.Close();

            // Screen settings are saved last, after the data and module are released.
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            this.ExecuteVerify(false);
        }

        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            this.ExecuteFile();
        }

        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }

        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            // The lock report needs only the synced institution and date range, so a full settings
            // load is not required.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;

            cShowReportRecordLock.Execute(CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;

            cClearRecordLockExcute.Execute(CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;

            // The reset runs and the completion message appears only when
            // cCheckReSetSubmitCIHI_SDS_FC returns true for the institution and date range.
            if (cCheckReSetSubmitCIHI_SDS_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_SDS_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;

            // Needs loaded settings, at least one batch message and a Yes answer. Otherwise the
            // form stays open and nothing changes.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded
                && this.BatchFileMessages != null && this.BatchFileMessages.Count > 0 &&
                cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
            {
                this.IsWorkStandard = true;
                // The status is changed before Close so that FormClosing skips its own cancel
                // prompt.
                this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                this.Close();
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
            this.DoVerifyRecord();
        }

        private void tbReports_Click(object sender, EventArgs e)
        {
            this.DoReportRecord();
        }

        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();

            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();

            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();

            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();

            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();

            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;

            HideTools();

            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        private void fc_Control_FileAllowCreate(bool allow)
        {
            // fc_Control decides when creation is allowed. This handler only mirrors its decision
            // onto the button.
            this.tsbFileCreate.Enabled = allow;
        }

        private void fc_Control_FileSettingsReset()
        {
            // Both buttons come back here, even after a successful ExecuteFile left them disabled.
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            this.fc_Data.Reset();

            this.batchFileMessageList.Clear();

            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;

            // IsModuleControlLoaded stays true, so the module window and panes built by LoadModule
            // are reused for the next record.
            if (IsModuleControlLoaded)
                Module.Close();

            // Clearing this makes the next verify rebuild the collection through LoadFileSettings.
            this.BatchFileMessages = null;
        }

        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // Only CurrentSDS messages load a record. Selections for any other module skip
            // straight to the focus step.
            if (moduleID == eModuleID.CurrentSDS)
            {
                // Make sure message module is loaded so we can highlight the errors
                LoadModule();

                if (!this.IsModuleControlLoaded)
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                else
                    LoadRecord(recordID, fieldKey, occurrence);
            }

            // The first control in pnlModule gets focus whether or not a record was loaded.
            if (pnlModule.Controls.Count > 0)
                pnlModule.Controls[0].Focus();
        }

        //  This even is raised by the the message tool tree node selectino event handler. When the selection occurs
        //  in the tree note on the tools control, this module fires and event up ward, so the fields can be updated

        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            // A message with no field is ignored, and an unknown field key leads to no navigation.
            if (!this.IsModuleControlLoaded || messageField == null)
                return;

            IField field = Module.Fields[messageField.FieldKey];

            if (field != null)
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
        }
        #endregion
    }
}
