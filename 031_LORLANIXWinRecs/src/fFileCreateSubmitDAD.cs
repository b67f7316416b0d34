/*
 * Runs the DAD submission file create window. The settings control (fc_Control) and the batch data
 * control (fc_Data) supply a batch; every row in it is verified, and the file content rows are
 * then written as a CIHI file, plus a MADE file when the province check passes. Batch verify and
 * file create both go through LoadFileSettings, which syncs the settings, runs the warning and
 * error checks, and loads or syncs the batch; file create then verifies again before it writes
 * anything. After the files are written, the records, sequence number, period close, batch period
 * and batch locks are updated. Picking a verify message loads a record module and its tool windows
 * the first time, so the record can be edited, verified and saved in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateSubmitDAD : Form
    {
        /// <summary>
        /// Sets every state property to its starting value, applies string resources and access
        /// rules to the toolbar and Tools menu, and wires the event handlers. Module stays null
        /// here and is created only by Build on Load, so nothing that uses Module can run from the
        /// constructor.
        /// </summary>
        public fFileCreateSubmitDAD(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            // IsWorkStandard has a public getter and becomes true only in tsbWorkStandard_Click,
            // just before the form closes.
            IsWorkStandard = false;
            // BatchFileMessages stays null until LoadFileSettings reaches its default case, and
            // goes back to null on a settings reset. Code that uses it relies on that load having
            // happened first.
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            Module = null;
            FileContentsCIHI = new List<string>();
            FileContentsMADE = new List<string>();
            ContentRecordCount = 0;
            CurrentRecord = 0;
            BatchNumber = 0;
            IsModuleControlLoaded = false;

            // Must create CoreController and LoadBatchFileSettings first before the Tools are accessible
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            Text = " WinRecs Tools - DAD File Create - Submission ";
            // Clear Record Locks shows for a LORLANIX coder, or for a user whose ClearRecordLock
            // profile element is exactly the string "1". Reset File Status shows for coders only.
            tsbClrLock.Visible = (CoreController.CoreControlDetail.User.IsLORLANIXCoder) || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1");
            tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            // Work in Standard Environment starts disabled. BatchVerify enables it once a verify
            // leaves at least one message in the batch.
            tsbWorkStandard.Enabled = false;

            tlStatus.Visible = false;

            // Menu captions come from the string resource and replace the designer texts.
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

            // Record Update History shows only when the AccessUpdateHistory profile element parses
            // as true.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // A Print access of No hides related items: Chart Locator hides Chart Activity, Chart
            // Deficiency hides both deficiency items, and Release Information hides Request
            // History and Chart Deficiency.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Print] == eOperationAccess.No)
                tmuChartAct.Visible = false;
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Print] == eOperationAccess.No)
            {
                tmuDefHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Print] == eOperationAccess.No)
            {
                tmuRequestHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            // These nine items are hidden in every case and get no Click handler below. The Tools
            // menu can therefore show at most message list, visit history, grouper, field audit,
            // record history, interface history and file history.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Events
            Load += FormLoad_EventHandler;
            // KeyPreview is on in the designer, so this handler sees function keys even while a
            // child control such as the loaded module has focus.
            KeyDown += FormKeyDown_EventHandler;
            FormClosing += FormClosing_EventHandler;

            // Toolbar buttons and their F-key shortcuts in FormKeyDown_EventHandler call the same
            // methods, so the guards live in those methods and not in the handlers.
            tsbBatchVerify.Click += tsbBatchVerify_Click;
            tsbFileCreate.Click += tsbFileCreate_Click;
            tsbBatchReport.Click += tsbBatchReport_Click;
            tsbChkLock.Click += tsbChkLock_Click;
            tsbClrLock.Click += tsbClrLock_Click;
            tsbReset.Click += tsbReset_Click;
            tsbWorkStandard.Click += tsbWorkStandard_Click;

            tbSave.Click += tbSave_Click;
            tbCancel.Click += tbCancel_Click;
            tbVerify.Click += tbVerify_Click;
            tbReports.Click += tbReports_Click;

            tmuMessageList.Click += tmuMessageList_Click;
            tmuVisitH.Click += tmuVisitH_Click;
            tmuGrouper.Click += tmuGrouper_Click;
            tmuFieldAuditHist.Click += tmuFieldAuditHist_Click;
            tmuRecordHist.Click += tmuRecordHist_Click;
            tmuInterfaceHist.Click += tmuInterfaceHist_Click;
            tmuFileHist.Click += tmuFileHist_Click;

            // fc_Control raises FileAllowCreate to toggle the Create File button and
            // FileSettingsReset to clear the loaded batch. Selecting a message in the list can
            // load that record into the module panel.
            fc_Control.FileAllowCreate += fc_Control_FileAllowCreate;
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;
        }

        #region Properties

        /// <summary>
        /// The tool windows exist only after LoadModule has run. Every use of them checks
        /// IsModuleControlLoaded first, because they are null before then.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        public bool IsWorkStandard { get; private set; }
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// Each list holds the lines of one output file, header lines and record lines in write
        /// order. Each list is cleared at the start of every file build.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        private List<string> FileContentsMADE { get; set; }
        /// <summary>
        /// CreateFile* and CheckBatchRecordLine* share three values: ContentRecordCount is the row
        /// total of the current content set, CurrentRecord counts rows written so far, and
        /// BatchNumber is the batch number of the last header written.
        /// </summary>
        private int ContentRecordCount { get; set; }
        private int CurrentRecord { get; set; }
        private int BatchNumber { get; set; }
        /// <summary>
        /// Set only by LoadModule and never cleared, so the module panel and tool windows are built
        /// once per form.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        #endregion

        /// <summary>
        /// Runs from the Load event. It creates the DAD module under the FileCreateBatch owner for
        /// the user's role, then initializes the settings control with the batch file settings
        /// passed to the constructor.
        /// </summary>
        private void Build()
        {
            Module = CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentDAD);
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Returns true when verify passes or the user declines to review messages. Returns false
        /// when a check blocks it or when messages are shown for review. With isCreate true the
        /// settings load is skipped, because ExecuteFile has just run LoadFileSettings(true); a
        /// batch verify on its own loads them here.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            fc_Control.CheckCompleteReverify();
            // The tsbBatchVerify.Enabled check also stops a second run from starting during one in
            // progress. The progress updates call Application.DoEvents, which can let clicks and
            // key presses through.
            if ((!cCheckLogInStatus.GetInstance().Execute()) || (!tsbBatchVerify.Enabled)|| (!isCreate && !LoadFileSettings(isCreate)) || (fc_Data.BatchDataSet == null))
                return false;

            tsbBatchVerify.Enabled = false;

            // Messages from any earlier run are cleared. The bar's maximum is the verify count,
            // and UpdateProgressBarVerify clamps if more rows come through.
            BatchFileMessages.Clear();
            progressBar.Value = 0;
            progressBar.Maximum = fc_Data.CountVerify;

            bool rtnstatus = BatchVerify(isCreate);
            tsbBatchVerify.Enabled = true;

            return rtnstatus;
        }

        /// <summary>
        /// Verifies each row of the batch data set by record ID with its stored IsValid and
        /// IsCustomValid states (unparsable values become Idle), collecting results in
        /// BatchFileMessages. It then grades the batch from the major message types. True means the
        /// caller may go on: the batch passed, or during create the user chose not to review. False
        /// shows the message list.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            long recordID;
            int progress = 0;

            // Module.IsBatchVerify stays true after the loop. LoadRecord sets it back to false
            // before a single record is opened.
            Module.IsBatchVerify = true;

            foreach (DataRow row in fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key is parsed from fc_Data.BatchKey for every row. A value that is not
                // a valid GUID string throws here.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle),
                    cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                cBatchVerify.Execute(batchKey, verifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, recordID);
                UpdateProgressBarVerify(++progress);
            }

            // Runs after all rows are verified and before the batch is graded. ExecuteFile reads
            // fc_Data.CountValid only after this verify.
            fc_Data.SetBatchValidCount();

            eVerifyFile verifyFileType = eVerifyFile.Pass;

            // For a coder, any major type other than Unknown yields LORLANIXCoder, warnings
            // included. Otherwise Warn is tested before Error, so a Warn on either the system or
            // the EMT side gives Warn even when the other side reports Error. Any major type not
            // listed leaves Pass.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder &&
                (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
                verifyFileType = eVerifyFile.LORLANIXCoder;
            // Normal Batch File Messages
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                verifyFileType = eVerifyFile.Warn;
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                verifyFileType = eVerifyFile.Error;

            // Message to User
            if (isCreate)
            {
                // Only during file create does the user get a choice. Answering No returns true,
                // so the file is still written; any other answer falls through, shows the messages
                // and returns false. In a plain batch verify, any grade other than Pass goes
                // straight to the message list.
                if (verifyFileType == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                        return true;
                }
                else if (verifyFileType == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                        return true;
                }
                else if (verifyFileType == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                        return true;
                }
            }

            // Example: no messages on either side leaves Pass, so both verify and create continue
            // without showing the list.
            if (verifyFileType == eVerifyFile.Pass)
                return true;

            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];

            batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Enabled only when this run left at least one message.
            tsbWorkStandard.Enabled = (BatchFileMessages.Count > 0);
            return false;
        }

        /// <summary>
        /// Order matters. Settings are loaded and checked, the batch is verified with isCreate
        /// true, and at least one valid record must exist before any file is written. After the
        /// CIHI file (and a MADE file when the province check passes), the batch records are
        /// updated with one statement list. Then sequence number, period close and batch period are
        /// updated, and the user's batch locks are removed. On success both buttons stay disabled
        /// until the settings control raises FileSettingsReset or FileAllowCreate.
        /// </summary>
        private bool ExecuteFile()
        {
            if ((!cCheckLogInStatus.GetInstance().Execute()) || (!tsbFileCreate.Enabled) || (!tsbBatchVerify.Enabled) || !LoadFileSettings(true) || !ExecuteVerify(true) || !ValidRecordCount())
                return false;

            // Disabled before writing, so a click or F12 pumped through DoEvents during progress
            // updates fails the Enabled checks above.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;
            bool isMADEfile = false;

            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // Create CIHI file
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            // Slot 0 of the settings holds the CIHI file name and slot 1 the MADE name. Both are
            // built from the sequence number as it stands before UpdateSequenceNumber runs below.
            string fileNameCIHI = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
            string fileNameMADE = "";
            // If no CIHI content comes back, nothing is written, both buttons are re-enabled, and
            // no records or settings are updated.
            if (!CreateFileCIHI(fileNameCIHI))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // Create a CIHI / MADE file
            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitMADE_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
                fileNameMADE = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(1);
                // isMADEfile goes to BatchRecordCommands, so the record updates are built knowing
                // whether the MADE step returned true.
                isMADEfile = CreateFileMADE(fileNameMADE);
            }

            // Update Records and set BatchID
            ICommands commandList = fc_Data.BatchRecordCommands(isMADEfile);
            // The statements run only after the files are written. A missing CIHI content set
            // returns above before any record is touched.
            IDataAccess dataAccess = cDataAccess.GetInstance();
            dataAccess.ExecuteStatements(commandList);

            // Update Sequence Number, Period Close, Batch Period
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            // These updates follow every successful create in this order, as they also do in
            // CreateFileClose.
            fc_Control.BatchFileSettings.UpdatePeriodClose();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();

            // Clear Batch and Record Locks
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.DAD, fc_Control.BatchFileSettings.CareType,
    (long)fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);

            // Display Create Files
            fc_Data.DisplayCreatedFiles(fileFolderPath, fileNameCIHI, fileNameMADE);

            return true;
        }

        /// <summary>
        /// Lets the settings control check and possibly change the settings for a create or a
        /// non-create action, then rebuilds the batch key in fc_Data. A false from SyncSettings
        /// stops before the key is touched. Lock checks, lock clearing, reset and batch reports use
        /// only this step, without loading the batch.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            // Control may modify filesettings and set filestatus
            if (!fc_Control.SyncSettings(isCreate))
                return false;

            fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Full preparation for verify or create: settings sync, then the warning checks, then the
        /// error checks, then the batch is loaded the first time or synced after that. Only a load
        /// result other than Fail, No, CloseFile and Grouper creates a new BatchFileMessages and
        /// returns true.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
                return false;

            // Determine if file is partially loaded (LoadData or Grouper), then Close of file to complete the process
            eLoadFile loadData;

            // Prepare batch data, even if fail on closing file
            if (fc_Data.BatchLoaded)
                loadData = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            else
                loadData = fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);

            switch (loadData)
            {
                case eLoadFile.Fail:
                    return false;
                case eLoadFile.No:
                    return false;
                // A CloseFile result writes the header-only close files through CreateFileClose
                // and still returns false, so no verify or record file follows.
                case eLoadFile.CloseFile:
                    CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
                default:
                    // A new message set is built against the current settings on each pass, so
                    // messages from an earlier load are dropped.
                    BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
                    return true; // File Pass all qualifications so far
            }
        }

        /// <summary>
        /// Each check stops at the first failure. The facility file check here applies only when
        /// IsFileCreate is set; CheckFileSettingsWarn covers the other case. For a BatchYear of
        /// 2023 the name passed would be "DAD_FI_2023".
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess()) return false;
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear)) return false;
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "DAD_FI_" + fc_Control.BatchFileSettings.BatchYear)) return false;
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.DAD, fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.DAD, fc_Control.BatchFileSettings)) return false;
            return true;
        }

        /// <summary>
        /// Skipped entirely once the batch is loaded, so these warnings run only on the first load
        /// of a batch. Each check stops at the first failure.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded)
                return true;

            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings)) return false;

            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings)) return false;
            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "DAD_FI_" + fc_Control.BatchFileSettings.BatchYear)) return false;
            if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings)) return false;

            return true;
        }

        /// <summary>
        /// Zero valid records shows an information message and stops file create. Any positive
        /// count lets it continue.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (fc_Data.CountValid == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }

            return true;
        }

        // Create File

        private bool CreateFileCIHI(string fileFolderPath)
        {
            // The parameter receives the full CIHI file path from ExecuteFile. The counters and
            // the line list are reset first, because CheckBatchRecordLineDAD compares against them
            // to decide where batch headers go.
            CurrentRecord = 0;
            BatchNumber = 0;
            FileContentsCIHI.Clear();

            DataSet ds = fc_Data.GetBatchFileContent();

            if (ds != null)
            {
                // The using block disposes the data set once every row has been turned into lines.
                using (ds)
                {
                    // ContentRecordCount is the total used to size the last batch header. It is
                    // also passed to fc_Data as the batch record count.
                    ContentRecordCount = ds.Tables[0].Rows.Count;
                    fc_Data.BatchRecordCount = ContentRecordCount;
                    progressBar.Value = 0;
                    progressBar.Maximum = ContentRecordCount;

                    int progress = 0;

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                        CheckBatchRecordLineDAD(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                // The dataset is already disposed when this runs, but its lines are held in
                // FileContentsCIHI. When GetBatchFileContent returns null, no file is written and
                // false is returned.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }

            return ds != null;
        }

        /// <summary>
        /// Builds the MADE file the same way as the CIHI one, from the MADE content rows, with its
        /// own line list. It resets the same shared counters first and does not pass the row count
        /// to fc_Data.
        /// </summary>
        private bool CreateFileMADE(string fileFolderPath)
        {
            CurrentRecord = 0;
            BatchNumber = 0;
            FileContentsMADE.Clear();

            DataSet ds = fc_Data.GetBatchFileContentMADE();

            if (ds != null)
            {
                using (ds)
                {
                    ContentRecordCount = ds.Tables[0].Rows.Count;
                    progressBar.Value = 0;
                    progressBar.Maximum = ContentRecordCount;

                    int progress = 0;

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                        CheckBatchRecordLineMADE(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                // Written only when MADE content came back; the parameter holds the full MADE
                // path.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsMADE);
            }

            return true;
        }

        /// <summary>
        /// Used when the batch load reports CloseFile. It writes a CIHI file holding only one
        /// control header (batch "01", count "000", marker "B"), plus a matching MADE file when the
        /// province check passes. It then sets PeriodClose to "1" before the sequence, period close
        /// and batch period updates. A BatchPeriod of "3" becomes "03" in the header.
        /// </summary>
        private bool CreateFileClose()
        {
            FileContentsCIHI.Clear();
            FileContentsMADE.Clear();

            progressBar.Value = 0;
            // The bar has a single step, completed by UpdateProgressBarCreate(1) once the files
            // are written.
            progressBar.Maximum = 1;

            // CIHI
            FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear,
                fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "01", "000", "B"));

            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            string fileNameCIHI = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
            string fileNameMADE = "";

            // The CIHI close file is written whether or not a MADE file follows.
            cCreateBatchFileStream.Execute(fileNameCIHI, FileContentsCIHI);

            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitMADE_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
                fileNameMADE = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(1);

                // CIHI / MADE
                FileContentsMADE.Add(cGetControlHeaderSubmitMADE_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "01", "000", "B"));

                cCreateBatchFileStream.Execute(fileNameMADE, FileContentsMADE);
            }

            // Update Sequence Number, Period Close, Batch Period
            fc_Control.BatchFileSettings.PeriodClose = "1";
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdatePeriodClose();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();

            // Complete Create File
            UpdateProgressBarCreate(1);

            // Display Create Files
            fc_Data.DisplayCreatedFiles(fileFolderPath, fileNameCIHI, fileNameMADE);

            return true;
        }

        /// <summary>
        /// Adds one line per content row to FileContentsCIHI, preceded by a control header whenever
        /// the row's BatchNumber differs from the last one. The header count is the rows left,
        /// capped at 100, with marker "B" when 100 or fewer remain and "A" otherwise. Example with
        /// 250 rows in batches 1, 2 and 3: row 1 gives header (1, 100, A); row 101 has 150 left, so
        /// (2, 100, A); row 201 has 50 left, so (3, 50, B).
        /// </summary>
        private void CheckBatchRecordLineDAD(long recordID, DataRow content)
        {
            int batchCount;
            int batchRowCount = 0;
            string lastRecord = "A";

            // A null row adds nothing and does not advance CurrentRecord.
            if (content == null)
                return;

            batchCount = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());

            // Rows must arrive grouped by BatchNumber; a number seen again later starts another
            // header. A row whose BatchNumber equals the current value, including 0 at the start,
            // gets no header.
            if (batchCount != BatchNumber)
            {
                BatchNumber = batchCount;
                // Rows not yet written, counted before this row is added, so the count includes
                // the current row.
                int lastBatchCount = ContentRecordCount - CurrentRecord;

                if (lastBatchCount <= 100)
                {
                    batchRowCount = lastBatchCount;
                    lastRecord = "B";
                }
                else
                    batchRowCount = 100;

                FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), BatchNumber.ToString(), batchRowCount.ToString(), lastRecord));
            }

            // Counted after the header check, so the next header sees how many rows came before
            // it.
            CurrentRecord++;

            // CIHI Records
            StringBuilder sb = new StringBuilder();
            // The record is the column values joined with no separator in this fixed order; the
            // order sets the record layout in the file.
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

            FileContentsCIHI.Add(sb.ToString());
        }

        /// <summary>
        /// Same batching as CheckBatchRecordLineDAD, with up to 100 rows per header and "B" on the
        /// last batch, but it writes to FileContentsMADE with the MADE header and MADE columns.
        /// </summary>
        private void CheckBatchRecordLineMADE(long recordID, DataRow content)
        {
            int batchCount;
            int abstractCount;
            int batchRowCount = 0;
            string lastRecord = "A";

            if (content == null)
                return;

            batchCount = cCommonMethods.ParseInteger(content["BatchNumber"].ToString());
            abstractCount = cCommonMethods.ParseInteger(content["AbstractNumber"].ToString());

            if (batchCount != BatchNumber)
            {
                BatchNumber = batchCount;
                int lastBatchCount = ContentRecordCount - CurrentRecord;

                if (lastBatchCount <= 100)
                {
                    batchRowCount = lastBatchCount;
                    lastRecord = "B";
                }
                else
                    batchRowCount = 100;

                FileContentsMADE.Add(cGetControlHeaderSubmitMADE_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), BatchNumber.ToString(), batchRowCount.ToString(), lastRecord));
            }

            CurrentRecord++;

            // MADE Records
            StringBuilder sb = new StringBuilder();
            // Column order here sets the MADE record layout; values are joined with no separator.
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

            FileContentsMADE.Add(sb.ToString());
        }

        // Progress Bar and Status

        private void UpdateProgressBarVerify(int progress)
        {
            // Clamped because ProgressBar.Value throws when set above Maximum. With Maximum set to
            // CountVerify, any extra rows just hold the bar full. The label text comes from the
            // shared helper, together with the skip count.
            if (progress > progressBar.Maximum)
                progress = progressBar.Maximum;

            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);

            progressBar.Value = progress;
            // DoEvents repaints the bar and label during the long loop but also processes pending
            // input. That is why the verify and create paths disable and check their buttons.
            Application.DoEvents();
        }

        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum)
                progress = progressBar.Maximum;

            // Same as the verify version, but the label includes the invalid count.
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, progressBar.Maximum, fc_Data.CountInvalid);

            progressBar.Value = progress;
            Application.DoEvents();
        }

        // Manage Module and Tools

        private void FocusModule()
        {
            // Gives focus to the first ModuleSubToolWindow in the panel and to its input field.
            // LoadModule adds exactly one.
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

        /// <summary>
        /// Builds the module view once. A ModuleSubToolWindow filled from Module goes into
        /// pnlModule, and the seven tool windows go into pnlTools, all docked Fill so only the
        /// visible one shows. The flag is set before the tool windows are added, because each
        /// AddTool method returns early while it is false.
        /// </summary>
        private void LoadModule()
        {
            if (IsModuleControlLoaded)
                return;

            IsModuleControlLoaded = true;
            ModuleSubToolWindow module = new ModuleSubToolWindow();
            module.Dock = DockStyle.Fill;
            module.Text = Module.ModuleElement.ModuleTitle;

            module.Fill(CoreController, Module);

            pnlModule.Controls.Clear();
            pnlModule.Controls.Add((Control)module);

            // Create Tool Windows
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            HideTools();
            // The message list is the tool shown first.
            messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Opens one record from the message list. It clears batch mode on the Module, loads the
        /// record and stops if that fails, puts it into edit, verifies it, focuses the module, and
        /// moves to the field and occurrence named by the message. An unknown fieldKey leaves focus
        /// on the module without moving.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!IsModuleControlLoaded)
                return;

            Module.IsBatchVerify = false;


            if (!cRecordLoad.Execute(Module, recordKey))
                return;

            DoEditRecord();
            DoVerifyRecord();
            FocusModule();

            IField field = Module.Fields[fieldKey];

            if (field != null)
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
        }

        /// <summary>
        /// Only a record whose state is neither Idle nor Edit is switched to edit, with its
        /// messages skipped.
        /// </summary>
        private void DoEditRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
                return;

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Verifies with the batch edit library before saving. An Error on either the system or the
        /// EMT side shows the invalid required fields notice and nothing more. Otherwise a modal
        /// fSplash built on the Module runs, and the record is put back into edit afterwards.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            Module.Messages.Close();

            // KeepDisabledValue is passed negated, the same way DoVerifyRecord passes it.
            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                var x = new fSplash(Module);
                x.ShowDialog();

                DoEditRecord();
            }
        }

        private void DoCancelRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Uses the same edit library and disabled-value setting as DoSaveRecord, so a manual
        /// verify gives the same result the save would check.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        /// <summary>
        /// Opens the report viewer for the Module, with empty strings for the last two arguments.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// Syncs only the settings (no batch load) before launching report selection for the
        /// institution. The report parameters are built from the settings with both flags "N".
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
                return;

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        /// <summary>
        /// Hides all seven tool windows; callers then make one visible.
        /// </summary>
        private void HideTools()
        {
            if (!IsModuleControlLoaded)
                return;

            messageToolWindow.Visible = false;
            visitHistoryToolWindow.Visible = false;
            grouperToolWindow.Visible = false;
            fieldAuditToolWindow.Visible = false;
            recordHistoryToolWindow.Visible = false;
            interchangeHistoryToolWindow.Visible = false;
            fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// The message list window raises MessageFieldSelected, which moves the module to the
        /// chosen field. The other tool windows are set up the same way, but none of their events
        /// is handled here.
        /// </summary>
        private void AddToolMessages()
        {
            if (!IsModuleControlLoaded)
                return;

            messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            messageToolWindow.Dock = DockStyle.Fill;
            messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;
            messageToolWindow.CreateSubTool(Module);
            messageToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!IsModuleControlLoaded)
                return;

            visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            visitHistoryToolWindow.Dock = DockStyle.Fill;
            visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            visitHistoryToolWindow.CreateSubTool(Module);
            visitHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!IsModuleControlLoaded)
                return;

            grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            grouperToolWindow.Dock = DockStyle.Fill;
            grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            grouperToolWindow.CreateSubTool(Module);
            grouperToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!IsModuleControlLoaded)
                return;

            fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            fieldAuditToolWindow.Dock = DockStyle.Fill;
            fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            fieldAuditToolWindow.CreateSubTool(Module);
            fieldAuditToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!IsModuleControlLoaded)
                return;

            recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            recordHistoryToolWindow.Dock = DockStyle.Fill;
            recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            recordHistoryToolWindow.CreateSubTool(Module);
            recordHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!IsModuleControlLoaded)
                return;

            interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            interchangeHistoryToolWindow.CreateSubTool(Module);
            interchangeHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            if (!IsModuleControlLoaded)
                return;

            fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            fileCreateHistoryToolWindow.CreateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(fileCreateHistoryToolWindow);
        }

        #region EventHandlers

        /// <summary>
        /// Restores the user's saved size and location (100 and 100 are passed to the helper), then
        /// builds the module and settings control. Module is therefore set only after the form
        /// loads.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // Set Form Size and Location
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            Build();
        }

        /// <summary>
        /// Shortcut map: Esc closes, F7 saves, F8 cancels, F10 opens the record report and
        /// Shift+F10 batch reports, F11 verifies the record and Shift+F11 the batch, and F12
        /// creates the file.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F7)
                DoSaveRecord();
            else if (e.KeyCode == Keys.F8)
                DoCancelRecord();
            else if (e.KeyCode == Keys.F10)
            {
                if (e.Shift)
                    DoReportBatch();
                else
                    DoReportRecord();
            }
            else if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                    ExecuteVerify(false);
                else
                    DoVerifyRecord();
            }
            else if (e.KeyCode == Keys.F12)
                ExecuteFile();
        }

        /// <summary>
        /// While settings are Loaded, the user must confirm, and No cancels the close. Otherwise
        /// the batch data is reset, an open module is closed, and the window size and place are
        /// saved. Work in Standard Environment changes the status before closing, so that path
        /// skips the question.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
                cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
                return;
            }

            fc_Data.Reset();

            if (IsModuleControlLoaded)
                Module.Close();

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            ExecuteVerify(false);
        }

        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            ExecuteFile();
        }

        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }

        /// <summary>
        /// Syncs the settings, not the batch, before the record lock report for the institution and
        /// date range.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
                return;

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem,
                fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        /// <summary>
        /// Clears record locks for the institution and date range after syncing settings. The
        /// button is visible only to coders or users with the profile flag.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
                return;

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);

        }

        /// <summary>
        /// Resets the submit file state only when the check for the institution and date range
        /// returns true, then tells the user. A false check does nothing visible here.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
                return;

            if (cCheckReSetSubmitCIHI_DAD_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_DAD_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear,
                    fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        /// <summary>
        /// Closes into the standard environment only when settings are Loaded, verify messages
        /// exist and the user answers Yes. SettingStatus is moved to WorkStandard before Close, so
        /// FormClosing does not ask again.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;

            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && BatchFileMessages != null && BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question,
                    "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
            {
                IsWorkStandard = true;
                fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                Close();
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

        /// <summary>
        /// Each Tools item does nothing until a record has been opened through the message list,
        /// since the tool windows do not exist before LoadModule.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            // ShowSubTool is called with the current Module before the window is shown; the
            // message list is shown without this call.
            visitHistoryToolWindow.ShowSubTool(Module);
            visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            grouperToolWindow.ShowSubTool(Module);
            grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            fieldAuditToolWindow.ShowSubTool(Module);
            fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            recordHistoryToolWindow.ShowSubTool(Module);
            recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            interchangeHistoryToolWindow.ShowSubTool(Module);
            interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
                return;

            HideTools();
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// The settings control decides whether Create File is allowed; this handler only sets the
        /// button.
        /// </summary>
        private void fc_Control_FileAllowCreate(bool allow)
        {
            tsbFileCreate.Enabled = allow;
        }

        /// <summary>
        /// Returns the form to its empty state after the settings control resets. Both buttons are
        /// re-enabled, batch data and message list are cleared, and progress is zeroed. Any open
        /// module is closed, and BatchFileMessages is set to null, so Work in Standard Environment
        /// cannot proceed. The module panel and tool windows stay built.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;
            fc_Data.Reset();

            batchFileMessageList.Clear();
            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;

            if (IsModuleControlLoaded)
                Module.Close();

            BatchFileMessages = null;
        }

        /// <summary>
        /// Only messages for the CurrentDAD module open a record; for any other module, this only
        /// refocuses the module panel if it holds a control.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentDAD)
            {
                LoadModule();

                if (IsModuleControlLoaded)
                    LoadRecord(recordID, fieldKey, occurrence);
                else
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
            }

            if (pnlModule.Controls.Count > 0)
                pnlModule.Controls[0].Focus();
        }

        /// <summary>
        /// Moves the module to the message's field and occurrence. A null message field, or a key
        /// not found in Module.Fields, does nothing.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!IsModuleControlLoaded || messageField == null)
                return;

            IField field = Module.Fields[messageField.FieldKey];

            if (field != null)
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
        }

        #endregion
    }
}
