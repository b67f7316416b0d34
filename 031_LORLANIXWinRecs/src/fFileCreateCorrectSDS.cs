/*
 * Runs the correction pass for SDS batch files. The user picks settings in fc_Control, and fc_Data
 * loads the matching batch rows. Batch verify passes every row through cBatchVerify into
 * BatchFileMessages and lists any messages. From that list the user can open a flagged record in
 * an embedded module editor and fix it. File create then re-verifies, writes the CIHI-format file
 * and, for provinces where cCheckMADE holds, a MADE file. It records the batch, advances the
 * sequence number and drops the batch lock. The order is always settings sync, then batch load,
 * then verify, then create, and Module, BatchFileMessages and fc_Data's counts are shared across
 * all of these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Modal-style window owned by a caller that reads IsWorkStandard and BatchFileMessages after
    /// it closes.
    /// </summary>
    public class fFileCreateCorrectSDS : Form
    {
        /// <summary>
        /// The seven tool windows stay null until LoadModule builds them, which is why every method
        /// that touches them first checks IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;
        private IContainer components;
        private ToolStrip tsEMT;
        private ToolStripButton tsbBatchVerify;
        private ToolStripButton tsbFileCreate;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbBatchReport;
        private ToolStripSeparator toolStripSeparator3;
        private Panel pnlLeft;
        private Panel pnlSummary;
        private Panel pnlSettings;
        /// <summary>
        /// Holds the user's batch file settings (folder, year, institution, dates, sequence number)
        /// and raises FileSettingsReset when they are cleared.
        /// </summary>
        private FC_SDS_CIHI_Correct fc_Control;
        /// <summary>
        /// Holds the loaded batch dataset, its batch key and the verify, valid, invalid and skip
        /// counts that drive the progress bar and the record-count check.
        /// </summary>
        private FC_SDS_CIHI_CorrectData fc_Data;
        private ToolStripButton tsbChkLock;
        private ToolStripButton tsbClrLock;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbReset;
        private Panel pnlStatus;
        private SplitContainer spcMessages;
        private BatchFileMessageList batchFileMessageList;
        private SplitContainer spcModule;
        private ToolStrip toolStrip1;
        private ToolStripButton tbSave;
        private ToolStripButton tbCancel;
        private ToolStripLabel tlStatus;
        private ProgressBar progressBar;
        private Label lblProgress;
        private Panel pnlModule;
        private ToolStripButton tbVerify;
        private ToolStripButton tbReports;
        private Panel pnlTools;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton tbTools;
        private ToolStripMenuItem tmuMessageList;
        private ToolStripMenuItem tmuChartInfo;
        private ToolStripMenuItem tmuVisitH;
        private ToolStripMenuItem tmuAssessLinks;
        private ToolStripMenuItem tmuVolumeList;
        private ToolStripMenuItem tmuRequestHist;
        private ToolStripMenuItem tmuDefHist;
        private ToolStripMenuItem tmuChartDef;
        private ToolStripMenuItem tmuGrouper;
        private ToolStripMenuItem tmuZENVAFENRegister;
        private ToolStripMenuItem tmuChartAct;
        private ToolStripMenuItem tmuFieldAuditHist;
        private ToolStripMenuItem tmuRecordHist;
        private ToolStripMenuItem tmuInterfaceHist;
        private ToolStripMenuItem tmuFileHist;
        private ToolStripMenuItem tmuFieldDef;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbWorkStandard;

        /// <summary>
        /// Only sets up state, menus and event wiring; no module or batch data exists until the
        /// Load event calls Build.
        /// </summary>
        public fFileCreateCorrectSDS(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // Must run first, because every control field used below is null until
            // InitializeComponent creates it.
            InitializeComponent();
            IsWorkStandard = false;
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            Module = null;
            FileContentsCIHI = new List<string>();
            FileContentsMADE = new List<string>();
            ContentRecordCount = 0;
            IsModuleControlLoaded = false;
            // Replaces the caption set inside InitializeComponent.
            Text = " WinRecs Tools - SDS File Create - Correction ";
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            // The clear-lock button is shown to coders, or to users whose ClearRecordLock profile
            // element is exactly "1".
            tsbClrLock.Visible = (CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1");
            tsbReset.Visible = false;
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
            // Record update history is the one access-driven menu item not forced hidden below, so
            // its visibility rests on this profile value alone.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // Read access of No on a module hides the menu items tied to it.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No) tmuChartAct.Visible = false;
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
            // These items are hidden regardless of the access checks above, so only message list,
            // visit history, grouper, field audit, record history, interface history and file
            // history can appear.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Load defers Build until the window is shown, so the module is created with the form
            // already on screen.
            Load += FormLoad_EventHandler;
            KeyDown += FormKeyDown_EventHandler;
            FormClosing += FormClosing_EventHandler;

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

            // A settings reset in fc_Control clears this form's batch state through
            // fc_Control_FileSettingsReset.
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            // Selecting a message in the batch list opens the flagged record in the embedded
            // editor.
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;
        }

        /// <summary>
        /// Set only when the user chooses to leave for the standard environment; the caller reads
        /// it after the form closes.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Null until LoadFileSettings succeeds, and set back to null by a settings reset; each
        /// successful load replaces it with a fresh instance.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }
        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// Reused buffers for the lines of each output file; each create method clears its own list
        /// before filling it.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        private List<string> FileContentsMADE { get; set; }
        /// <summary>
        /// Row count of the file most recently built; CreateFileMADE overwrites the value
        /// CreateFileCIHI left.
        /// </summary>
        private int ContentRecordCount { get; set; }
        /// <summary>
        /// Set once by LoadModule and never cleared; it guards every record and tool operation.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// Creates the CurrentSDS module under the user's role, then hands the constructor's
        /// settings to fc_Control so it can show them.
        /// </summary>
        private void Build()
        {
            Module = CoreController.CreateModule(eModuleOwner.System, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentSDS);
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Returns true when the batch passed, or when on create the user chose not to review. It
        /// returns false when a guard fails or when messages are now shown for review.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            // Runs before the guards, so it happens even when the verify later stops.
            fc_Control.CheckCompleteReverify();
            
            if (!cCheckLogInStatus.GetInstance().Execute()) return false;
            // The button is disabled while a verify runs, and Application.DoEvents in the progress
            // update can let keys and clicks through; this check stops a second run from starting
            // inside the first.
            if (!tsbBatchVerify.Enabled) return false;
            // On the create path ExecuteFile has already loaded the settings and batch, so only a
            // standalone verify loads them here.
            if (!isCreate && !LoadFileSettings(isCreate)) return false;
            if (fc_Data.BatchDataSet == null) return false;

            tsbBatchVerify.Enabled = false;
            // Relies on LoadFileSettings having created BatchFileMessages; earlier results are
            // dropped so the outcome reflects this run only.
            BatchFileMessages.Clear();

            progressBar.Value = 0;
            // The bar counts rows against CountVerify, and UpdateProgressBarVerify clamps any
            // excess.
            progressBar.Maximum = fc_Data.CountVerify;

            bool result = BatchVerify(isCreate);

            tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Verifies each batch row, turns the worst message types into one eVerifyFile outcome, and
        /// decides whether to show messages. It returns true only to let the caller go on.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;
            // Puts the module in batch mode for the loop; LoadRecord sets it back to false before
            // single-record editing.
            Module.IsBatchVerify = true;

            foreach (DataRow record in fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // Built from the same key for every row; the Guid constructor throws
                // FormatException if BatchKey is not valid Guid text.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // Each row carries two verify states, system and custom; Idle is passed as the
                // fallback for values that do not parse.
                cVerifyType batchVerifyType = new cVerifyType(cCommonMethods.ParseEnum(record["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum(record["IsCustomValid"].ToString(), eVerifyType.Idle));

                // Adds any messages for this record to BatchFileMessages, which the outcome checks
                // below read.
                cBatchVerify.Execute(batchKey, batchVerifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(record["RecordID"].ToString()));

                UpdateProgressBarVerify(++progress);
            }

            // Refreshes the counts after the loop, so CountValid used by ValidRecordCount reflects
            // this verify.
            fc_Data.SetBatchValidCount();

            // Stays Pass only when no branch below matches.
            eVerifyFile verifyFile = eVerifyFile.Pass;

            // For coders, any major message of either kind, warning or error, gives the single
            // LORLANIXCoder outcome.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    verifyFile = eVerifyFile.LORLANIXCoder;
                }
            }
            else
            {
                // Warnings are tested before errors. For example, a system Warning with an
                // EMT_Error gives Warn, not Error, so the create path shows the warning prompt.
                if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning ||
                    BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                {
                    verifyFile = eVerifyFile.Warn;
                }
                else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical ||
                        BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                        BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical ||
                        BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                {
                    verifyFile = eVerifyFile.Error;
                }
            }

            // On File Create, these give the user the opportunity to cancel or proceed as required
            if (isCreate)
            {
                // A No answer skips review and returns true so ExecuteFile goes on; any other
                // answer falls through to show the messages and return false.
                if (verifyFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO) return true;
                }
                else if (verifyFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO) return true;
                }
                else if (verifyFile == eVerifyFile.Error)
                {
                    // With Error the file is still created from verified records only, if the user
                    // declines review.
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO) return true;
                }
            }

            // A clean batch shows nothing; every other outcome reaches here only for a standalone
            // verify or when the user asked to review.
            if (verifyFile == eVerifyFile.Pass) return true;

            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            // Fills the message list so the user can pick a record to fix.
            batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Working in the standard environment is only offered once there are messages to work
            // on.
            tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            return false;
        }

        /// <summary>
        /// Creates one correction file set. It returns true only after the files are written, the
        /// batch statements run, the sequence is advanced and the lock is deleted.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return false;
            // Both buttons are disabled while a verify or create runs, so this blocks a re-entrant
            // create.
            if (!tsbFileCreate.Enabled || !tsbBatchVerify.Enabled) return false;
            // Loads with isCreate true, so ExecuteVerify(true) below skips loading again.
            if (!LoadFileSettings(true)) return false;
            
            if (!ExecuteVerify(true)) return false;
            // Stops with a warning when verify left no valid records to put in the file.
            if (!ValidRecordCount()) return false;

            // The buttons stay disabled after success; only a settings reset or
            // ExecuteFileNextBatch enables them again.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            bool made = false;
            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // The CIHI name comes from year, institution and sequence number and is stored in
            // file-name slot 0 of the settings.
            string fileName1 = cGetFileNameCorrectCIHI_SDS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber);
            fc_Control.BatchFileSettings.SetFileName(0, fileName1);
            // Folder and stored name are joined with a single backslash.
            string filePath1 = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
            string filePath2 = "";

            // A failed CIHI file re-enables both buttons and stops before any database change.
            if (!CreateFileCIHI(filePath1))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // The MADE file is built only when cCheckMADE accepts the ProvinceNumber profile
            // element; its name goes in slot 1.
            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                string fileName2 = cGetFileNameCorrectMADE_SDS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber);
                fc_Control.BatchFileSettings.SetFileName(1, fileName2);
                filePath2 = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(1);
                made = CreateFileMADE(filePath2);
            }

            // The statements for the batch records depend on whether a MADE file was written.
            ICommands batchCommands = fc_Data.BatchRecordCommands(made);

            cDataAccess.GetInstance().ExecuteStatements(batchCommands);

            // Advanced only after the statements run, so the next file takes the next sequence
            // number.
            fc_Control.BatchFileSettings.UpdateSequenceNumber();

            // Removes this user's SDS lock for the same care type, institution and date range that
            // was loaded.
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
            // Shows the folder and both paths; filePath2 is empty when no MADE file was made.
            fc_Data.DisplayCreatedFiles(fileFolderPath, filePath1, filePath2);

            return true;
        }

        /// <summary>
        /// A file takes at most 999 records. When CountCompleteBatch is over 999 (1000 or more,
        /// say) the user is offered the next file at once, and 999 or fewer ends quietly.
        /// </summary>
        private void ExecuteFileNextBatch()
        {
            if (fc_Data.CountCompleteBatch > 999)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This file contained the maximum 999 records, there are still more records in this batch period. Would you like to create the next file now?") == eMessageResponse.Yes)
                {
                    // Both controls are reset before the next run, and the buttons are enabled
                    // again so ExecuteFile's guards pass.
                    fc_Control.Reset();
                    fc_Data.Reset();

                    tsbBatchVerify.Enabled = true;
                    tsbFileCreate.Enabled = true;

                    // Its result is not checked here, so any further file comes from a later F12
                    // or button click.
                    ExecuteFile();
                }
            }
        }

        /// <summary>
        /// Syncs the on-screen settings into BatchFileSettings, then builds the batch key from
        /// them; on failure the key is not rebuilt.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            if (!fc_Control.SyncSettings(isCreate)) return false;

            fc_Data.SetUpBatchKey();

            return true;
        }

        /// <summary>
        /// Syncs settings, runs warning then error checks, then loads the batch or refreshes the
        /// one already loaded. On success it starts a new message set for the synced settings.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate)) return false;
            if (!CheckFileSettingsWarn()) return false;
            if (!CheckFileSettingsError()) return false;

            eLoadFile loaded;
            // A batch already loaded is synced to the current settings instead of being read
            // again.
            if (fc_Data.BatchLoaded)
            {
                loaded = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                loaded = fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);
            }

            // No and Fail both stop here without a message of their own.
            if (loaded == eLoadFile.No)
            {
                return false;
            }
            else if (loaded == eLoadFile.Fail)
            {
                return false;
            }

            // Replaces any earlier message set, so messages are always tied to the settings just
            // loaded.
            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);

            return true;
        }

        /// <summary>
        /// Runs on every load. Any failing check stops the chain, and the checks shown here decide
        /// for themselves what the user is told.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess()) return false;
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear)) return false;
            // In create mode the facility file named "SDS_FI_" plus the batch year is checked on
            // every load; for BatchYear 2023 that name is SDS_FI_2023.
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "SDS_FI_" + fc_Control.BatchFileSettings.BatchYear)) return false;
            // Existing batch locks or record locks in the range stop the load.
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.SDS, fc_Control.BatchFileSettings)) return false;
            return true;
        }

        /// <summary>
        /// These checks prompt the user once, before the first load. After the batch is loaded they
        /// are skipped, so the user is not asked again on every verify.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded) return true;

            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings)) return false;
            // When not in create mode the facility file check runs here, only before the first
            // load, rather than in CheckFileSettingsError.
            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "SDS_FI_" + fc_Control.BatchFileSettings.BatchYear)) return false;
            if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings)) return false;
            if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings)) return false;

            return true;
        }

        /// <summary>
        /// Reads the valid count that BatchVerify refreshed; zero stops file creation with a
        /// warning.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (fc_Data.CountValid == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "There are no valid records to correct within the selected criteria");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the national file: one header line carrying the data row count, then one line per
        /// row. The argument is the full file path. If no content dataset comes back, no file is
        /// written and false is returned.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // Starts the line buffer fresh, since it is reused on every create.
            FileContentsCIHI.Clear();

            DataSet resultsDataset = fc_Data.GetBatchFileContent();
            if (resultsDataset != null)
            {
                // The dataset is disposed when the block ends; the lines are already copied into
                // FileContentsCIHI by then, so the write below does not need it.
                using (resultsDataset)
                {
                    ContentRecordCount = resultsDataset.Tables[0].Rows.Count;
                    // fc_Data keeps the written row count, which may differ from CountValid if
                    // rows changed between verify and create.
                    fc_Data.BatchRecordCount = ContentRecordCount;
                    progressBar.Value = 0;
                    progressBar.Maximum = ContentRecordCount;
                    int progress = 0;

                    // The header carries the row count as text, so three rows give a header plus
                    // three record lines, four lines in all.
                    FileContentsCIHI.Add(cGetControlHeaderCorrectCIHI_SDS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, ContentRecordCount.ToString()));
                
                    foreach (DataRow resultsRow in resultsDataset.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(resultsRow["RecordID"].ToString());
                        CheckBatchRecordLineSDS(recordID, resultsRow);

                        UpdateProgressBarCreate(++progress);
                    }            
                }

                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }

            return resultsDataset != null;
        }

        /// <summary>
        /// Same shape as CreateFileCIHI but for the MADE layout, and it leaves
        /// fc_Data.BatchRecordCount unchanged.
        /// </summary>
        private bool CreateFileMADE(string fileFolderPath)
        {
            FileContentsMADE.Clear();

            DataSet resultsDataset = fc_Data.GetBatchFileContentMADE();
            if (resultsDataset != null)
            {
                using (resultsDataset)
                {
                    ContentRecordCount = resultsDataset.Tables[0].Rows.Count;
                    progressBar.Value = 0;
                    progressBar.Maximum = ContentRecordCount;
                    int progress = 0;

                    FileContentsMADE.Add(cGetControlHeaderCorrectMADE_SDS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, ContentRecordCount.ToString()));
                
                    foreach (DataRow resultsRow in resultsDataset.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(resultsRow["RecordID"].ToString());
                        CheckBatchRecordLineMADE(recordID, resultsRow);

                        UpdateProgressBarCreate(++progress);
                    }            
                }

                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsMADE);
            }

            return true;
        }

        /// <summary>
        /// Builds one fixed-position record line by concatenating the row's element columns in
        /// layout order; changing the order or adding a column changes the file layout.
        /// </summary>
        private void CheckBatchRecordLineSDS(long recordID, DataRow content)
        {
            if (content == null) return;

            StringBuilder element = new StringBuilder();

            element.Append(content["ControlElements"].ToString());
            element.Append(content["Fiscal2022Elements"].ToString());
            element.Append(content["ControlElements2"].ToString());
            element.Append(content["DemographicElements"].ToString());
            element.Append(content["AdmissionElements"].ToString());
            element.Append(content["DischargeElements"].ToString());
            element.Append(content["PatServiceElements"].ToString());
            element.Append(content["ProviderElements"].ToString());
            element.Append(content["DiagnosisElements"].ToString());
            element.Append(content["CancerStageElements"].ToString());
            element.Append(content["InterventionElements"].ToString());
            element.Append(content["SCUElements"].ToString());
            element.Append(content["BOPElements"].ToString());
            element.Append(content["MentalElements"].ToString());
            element.Append(content["BloodElements"].ToString());
            element.Append(content["ReproductiveElements"].ToString());
            element.Append(content["GrouperElements"].ToString());
            element.Append(content["ProjectElements"].ToString());
            element.Append(content["Fiscal2018Elements"].ToString());
            element.Append(content["CJRRIntervElements"].ToString());
            element.Append(content["CJRR1Elements"].ToString());
            element.Append(content["CJRR2Elements"].ToString());
            element.Append(content["CJRR3Elements"].ToString());
            element.Append(content["CJRR4Elements"].ToString());
            element.Append(content["Mental2Elements"].ToString());
            element.Append(content["Blood2Elements"].ToString());

            FileContentsCIHI.Add(element.ToString());
        }

        /// <summary>
        /// Same approach as CheckBatchRecordLineSDS with the MADE column set and order.
        /// </summary>
        private void CheckBatchRecordLineMADE(long recordID, DataRow content)
        {
            if (content == null) return;

            StringBuilder element = new StringBuilder();

            element.Append(content["ControlElements"].ToString());
            element.Append(content["DemographicElements"].ToString());
            element.Append(content["AbstractIdentificationElements"].ToString());
            element.Append(content["NonResidentInfoElements"].ToString());
            element.Append(content["DeathInfoElements"].ToString());
            element.Append(content["ObstetricalInformationElements"].ToString());
            element.Append(content["NewbornStillbornInformationElements"].ToString());
            element.Append(content["AlternateLevelCareElements"].ToString());
            element.Append(content["MentalHealthElements"].ToString());
            element.Append(content["SupplementalDataElements"].ToString());
            element.Append(content["DesignationNonALCDelayElements"].ToString());
            element.Append(content["FacilityTransfersElements"].ToString());
            element.Append(content["EmergencyRoomElements"].ToString());
            element.Append(content["NewField2008_2009Elements"].ToString());
            element.Append(content["NewField2011_2012Elements"].ToString());
            element.Append(content["NewField2013_2014Elements"].ToString());
            element.Append(content["NewField2014_2015Elements"].ToString());
            element.Append(content["AlternateLevelCareElements2"].ToString());
            FileContentsMADE.Add(element.ToString());
        }

        /// <summary>
        /// Setting ProgressBar.Value above Maximum throws ArgumentOutOfRangeException, so progress
        /// is clamped first. Application.DoEvents then repaints the label and bar during the long
        /// loop on the UI thread.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);
            progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Same as UpdateProgressBarVerify, but the label text reports the invalid count instead of
        /// the skip count.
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

        /// <summary>
        /// Gives focus to the first embedded module window, then moves input to its field.
        /// </summary>
        private void FocusModule()
        {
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
        /// Builds the embedded editor and all tool windows once. The flag is set before the AddTool
        /// calls because each of them returns early while it is false.
        /// </summary>
        private void LoadModule()
        {
            if (IsModuleControlLoaded) return;
            IsModuleControlLoaded = true;
            
            ModuleSubToolWindow control = new ModuleSubToolWindow();
            control.Dock = DockStyle.Fill;
            control.Text = Module.ModuleElement.ModuleTitle;
            control.Fill(CoreController, Module);
            // pnlModule holds only the editor, so FocusModule and the record-select handler can
            // use its first control.
            pnlModule.Controls.Clear();
            pnlModule.Controls.Add(control);

            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();
            // All tools are created visible; hiding them and showing only the message list leaves
            // one tool on screen.
            HideTools();
            messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Loads a record into the module, puts it in edit mode, verifies it, then moves to the
        /// field and occurrence named by the message.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!IsModuleControlLoaded) return;

            // Switches the module out of batch mode set by BatchVerify.
            Module.IsBatchVerify = false;

            // If the record cannot be loaded, nothing else happens.
            if (!cRecordLoad.Execute(Module, recordKey)) return;

            DoEditRecord();
            DoVerifyRecord();

            FocusModule();

            IField field = Module.Fields[fieldKey];
            // An unknown field key leaves focus at the start of the module.
            if (field != null) cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
        }

        /// <summary>
        /// Puts the loaded record into edit mode unless it is Idle or Read.
        /// </summary>
        private void DoEditRecord()
        {
            if (!IsModuleControlLoaded) return;
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Read) return;

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Verifies the record. With an error from either source it reports invalid required
        /// fields. Otherwise it shows the modal fSplash for the module and then returns the record
        /// to edit mode.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!IsModuleControlLoaded) return;
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            DateTime timeVerify = DateTime.Now;

            // Clears the module's message list before verifying, so only this verify's messages
            // remain.
            Module.Messages.Close();
            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);

            DateTime.Now.Subtract(timeVerify);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                DateTime timeSplash = DateTime.Now;
                new fSplash(Module).ShowDialog();
                DateTime.Now.Subtract(timeSplash);

                DoEditRecord();
            }
        }

        private void DoCancelRecord()
        {
            if (!IsModuleControlLoaded) return;
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;
            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Runs a system verify of the loaded record against the batch's edit library; Idle records
        /// are skipped.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (!IsModuleControlLoaded) return;
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;
            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);
        }

        /// <summary>
        /// Opens the report viewer for the current module with empty extra arguments.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// Opens report selection for the institution using synced settings, without loading batch
        /// data.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (!SetFileSettings(false)) return;

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "Y"), "File", null);
        }

        /// <summary>
        /// Hides every tool window so a single one can then be shown.
        /// </summary>
        private void HideTools()
        {
            if (!IsModuleControlLoaded) return;
            messageToolWindow.Visible = false;
            visitHistoryToolWindow.Visible = false;
            grouperToolWindow.Visible = false;
            fieldAuditToolWindow.Visible = false;
            recordHistoryToolWindow.Visible = false;
            interchangeHistoryToolWindow.Visible = false;
            fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Each AddTool method builds one tool bound to Module, docks it to fill pnlTools and adds
        /// it to pnlTools. This one also routes field picks from the message list back into the
        /// editor.
        /// </summary>
        private void AddToolMessages()
        {
            if (!IsModuleControlLoaded) return;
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
            if (!IsModuleControlLoaded) return;
            visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            visitHistoryToolWindow.Dock = DockStyle.Fill;
            visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            visitHistoryToolWindow.CreateSubTool(Module);
            visitHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!IsModuleControlLoaded) return;
            grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            grouperToolWindow.Dock = DockStyle.Fill;
            grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            grouperToolWindow.CreateSubTool(Module);
            grouperToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!IsModuleControlLoaded) return;
            fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            fieldAuditToolWindow.Dock = DockStyle.Fill;
            fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            fieldAuditToolWindow.CreateSubTool(Module);
            fieldAuditToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!IsModuleControlLoaded) return;
            recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            recordHistoryToolWindow.Dock = DockStyle.Fill;
            recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            recordHistoryToolWindow.CreateSubTool(Module);
            recordHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!IsModuleControlLoaded) return;
            interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            interchangeHistoryToolWindow.CreateSubTool(Module);
            interchangeHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            if (!IsModuleControlLoaded) return;
            fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            fileCreateHistoryToolWindow.CreateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);

            pnlTools.Controls.Add(fileCreateHistoryToolWindow);
        }

        /* EVENTS */
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            Build();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form even when a child control has focus.
        /// Shift on F10 and F11 picks the batch action over the record action.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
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
                // Same path as the file-create button: another file is offered only when this one
                // was created.
                if (ExecuteFile()) ExecuteFileNextBatch();
            }
        }

        /// <summary>
        /// While settings are loaded, closing needs confirmation; a No answer cancels the close.
        /// Once closing goes ahead, batch data is reset, the module is closed if loaded and screen
        /// settings are saved.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            fc_Data.Reset();
            if (IsModuleControlLoaded) Module.Close();
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            ExecuteVerify(false);
        }

        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            if (ExecuteFile()) ExecuteFileNextBatch();
        }

        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }

        /// <summary>
        /// Shows the record-lock report for the synced institution and date range.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (!SetFileSettings(false)) return;

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        /// <summary>
        /// Clears record locks for the synced institution and date range; the button is visible
        /// only as set in the constructor.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (!SetFileSettings(false)) return;

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only with settings loaded and messages present, and after the user confirms, it marks
        /// the form for the standard environment and closes. Setting the status to WorkStandard
        /// first means FormClosing does not ask again.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            switch (fc_Control.BatchFileSettings.SettingStatus)
            {
                case eFileSettingStatus.Loaded:
                    if (BatchFileMessages != null && BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                    {
                        IsWorkStandard = true;
                        fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                        Close();
                    }
                    break;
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
        /// Each tool menu handler hides all tools and shows one; the history tools get ShowSubTool
        /// first so they display for the current record.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            visitHistoryToolWindow.ShowSubTool(Module);
            visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            grouperToolWindow.ShowSubTool(Module);
            grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            fieldAuditToolWindow.ShowSubTool(Module);
            fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            recordHistoryToolWindow.ShowSubTool(Module);
            recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            interchangeHistoryToolWindow.ShowSubTool(Module);
            interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded) return;
            HideTools();
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Returns the form to its unloaded state: buttons enabled, batch data and message list
        /// cleared, progress reset, module closed and messages set to null.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;

            fc_Data.Reset();
            batchFileMessageList.Clear();

            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;

            if (IsModuleControlLoaded) Module.Close();

            BatchFileMessages = null;
        }

        /// <summary>
        /// Opens the record only for CurrentSDS messages, building the editor on first use. Focus
        /// then moves to the editor whenever one exists, even for other module IDs.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentSDS)
            {
                LoadModule();

                if (!IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                }
                else
                {
                    LoadRecord(recordID, fieldKey, occurrence);
                }
            }
            if (pnlModule.Controls.Count > 0) pnlModule.Controls[0].Focus();
        }

        /// <summary>
        /// Moves the editor to the field and occurrence of the picked message; it does nothing when
        /// no module is loaded or no field is given.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!IsModuleControlLoaded || messageField == null) return;

            IField field = Module.Fields[messageField.FieldKey];
            if (field != null) cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the settings and summary panels on the left, the progress strip on top, and the
        /// batch message list on the left of a split. The other side is split again between the
        /// record editor with its toolbar and the tool area. KeyPreview is set here, which the
        /// shortcut handler needs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fFileCreateCorrectSDS));
            tsEMT = new ToolStrip();
            tsbBatchVerify = new ToolStripButton();
            tsbFileCreate = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbBatchReport = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsbChkLock = new ToolStripButton();
            tsbClrLock = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbReset = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tsbWorkStandard = new ToolStripButton();
            pnlLeft = new Panel();
            pnlSummary = new Panel();
            fc_Data = new FC_SDS_CIHI_CorrectData();
            pnlSettings = new Panel();
            fc_Control = new FC_SDS_CIHI_Correct();
            pnlStatus = new Panel();
            lblProgress = new Label();
            progressBar = new ProgressBar();
            spcMessages = new SplitContainer();
            batchFileMessageList = new BatchFileMessageList();
            spcModule = new SplitContainer();
            pnlModule = new Panel();
            toolStrip1 = new ToolStrip();
            tbSave = new ToolStripButton();
            tbCancel = new ToolStripButton();
            tlStatus = new ToolStripLabel();
            tbVerify = new ToolStripButton();
            tbReports = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            tbTools = new ToolStripDropDownButton();
            tmuMessageList = new ToolStripMenuItem();
            tmuChartInfo = new ToolStripMenuItem();
            tmuVisitH = new ToolStripMenuItem();
            tmuAssessLinks = new ToolStripMenuItem();
            tmuVolumeList = new ToolStripMenuItem();
            tmuRequestHist = new ToolStripMenuItem();
            tmuDefHist = new ToolStripMenuItem();
            tmuChartDef = new ToolStripMenuItem();
            tmuGrouper = new ToolStripMenuItem();
            tmuZENVAFENRegister = new ToolStripMenuItem();
            tmuChartAct = new ToolStripMenuItem();
            tmuFieldAuditHist = new ToolStripMenuItem();
            tmuRecordHist = new ToolStripMenuItem();
            tmuInterfaceHist = new ToolStripMenuItem();
            tmuFileHist = new ToolStripMenuItem();
            tmuFieldDef = new ToolStripMenuItem();
            pnlTools = new Panel();
            tsEMT.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlSummary.SuspendLayout();
            pnlSettings.SuspendLayout();
            pnlStatus.SuspendLayout();
            ((ISupportInitialize)spcMessages).BeginInit();
            spcMessages.Panel1.SuspendLayout();
            spcMessages.Panel2.SuspendLayout();
            spcMessages.SuspendLayout();
            ((ISupportInitialize)spcModule).BeginInit();
            spcModule.Panel1.SuspendLayout();
            spcModule.Panel2.SuspendLayout();
            spcModule.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tsEMT
            // 
            tsEMT.ImageScalingSize = new Size(32, 32);
            tsEMT.Items.AddRange(new ToolStripItem[] { tsbBatchVerify, tsbFileCreate, toolStripSeparator2, tsbBatchReport, toolStripSeparator3, tsbChkLock, tsbClrLock, toolStripSeparator1, tsbReset, toolStripSeparator5, tsbWorkStandard });
            tsEMT.Location = new Point(0, 0);
            tsEMT.Name = "tsEMT";
            tsEMT.Size = new Size(1101, 39);
            tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            tsbBatchVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbBatchVerify.Image = (Image)resources.GetObject("tsbBatchVerify.Image");
            tsbBatchVerify.ImageTransparentColor = Color.Magenta;
            tsbBatchVerify.Name = "tsbBatchVerify";
            tsbBatchVerify.Size = new Size(36, 36);
            tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            // 
            // tsbFileCreate
            // 
            tsbFileCreate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbFileCreate.Image = (Image)resources.GetObject("tsbFileCreate.Image");
            tsbFileCreate.ImageTransparentColor = Color.Magenta;
            tsbFileCreate.Name = "tsbFileCreate";
            tsbFileCreate.Size = new Size(36, 36);
            tsbFileCreate.ToolTipText = "Create File [F12]";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // 
            // tsbBatchReport
            // 
            tsbBatchReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbBatchReport.Image = (Image)resources.GetObject("tsbBatchReport.Image");
            tsbBatchReport.ImageTransparentColor = Color.Magenta;
            tsbBatchReport.Name = "tsbBatchReport";
            tsbBatchReport.Size = new Size(36, 36);
            tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            // 
            // tsbChkLock
            // 
            tsbChkLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbChkLock.Image = (Image)resources.GetObject("tsbChkLock.Image");
            tsbChkLock.ImageTransparentColor = Color.Magenta;
            tsbChkLock.Name = "tsbChkLock";
            tsbChkLock.Size = new Size(36, 36);
            tsbChkLock.ToolTipText = "Check Record Locks";
            // 
            // tsbClrLock
            // 
            tsbClrLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbClrLock.Image = (Image)resources.GetObject("tsbClrLock.Image");
            tsbClrLock.ImageTransparentColor = Color.Magenta;
            tsbClrLock.Name = "tsbClrLock";
            tsbClrLock.Size = new Size(36, 36);
            tsbClrLock.ToolTipText = "Clear Record Locks";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // tsbReset
            // 
            tsbReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbReset.Image = (Image)resources.GetObject("tsbReset.Image");
            tsbReset.ImageTransparentColor = Color.Magenta;
            tsbReset.Name = "tsbReset";
            tsbReset.Size = new Size(36, 36);
            tsbReset.ToolTipText = "Re-set File Status";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 39);
            // 
            // tsbWorkStandard
            // 
            tsbWorkStandard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbWorkStandard.Image = (Image)resources.GetObject("tsbWorkStandard.Image");
            tsbWorkStandard.ImageTransparentColor = Color.Magenta;
            tsbWorkStandard.Name = "tsbWorkStandard";
            tsbWorkStandard.Size = new Size(36, 36);
            tsbWorkStandard.ToolTipText = "Work in Standard Environment";
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(pnlSummary);
            pnlLeft.Controls.Add(pnlSettings);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 39);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(277, 705);
            pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            pnlSummary.Controls.Add(fc_Data);
            pnlSummary.Dock = DockStyle.Fill;
            pnlSummary.Location = new Point(0, 290);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Size = new Size(277, 415);
            pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            fc_Data.BatchRecordCount = 0;
            fc_Data.BorderStyle = BorderStyle.FixedSingle;
            fc_Data.Dock = DockStyle.Fill;
            fc_Data.Location = new Point(0, 0);
            fc_Data.Name = "fc_Data";
            fc_Data.Size = new Size(277, 415);
            fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            pnlSettings.Controls.Add(fc_Control);
            pnlSettings.Dock = DockStyle.Top;
            pnlSettings.Location = new Point(0, 0);
            pnlSettings.Name = "pnlSettings";
            pnlSettings.Size = new Size(277, 290);
            pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            fc_Control.Dock = DockStyle.Fill;
            fc_Control.Location = new Point(0, 0);
            fc_Control.Name = "fc_Control";
            fc_Control.Size = new Size(277, 290);
            fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            pnlStatus.Controls.Add(lblProgress);
            pnlStatus.Controls.Add(progressBar);
            pnlStatus.Dock = DockStyle.Top;
            pnlStatus.Location = new Point(277, 39);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new Size(824, 46);
            pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            lblProgress.AutoSize = true;
            lblProgress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProgress.Location = new Point(5, 5);
            lblProgress.Name = "lblProgress";
            lblProgress.Size = new Size(128, 13);
            lblProgress.TabIndex = 4;
            lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(5, 23);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(814, 18);
            progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            spcMessages.Dock = DockStyle.Fill;
            spcMessages.Location = new Point(277, 85);
            spcMessages.Name = "spcMessages";
            spcMessages.Panel1.Controls.Add(batchFileMessageList);
            spcMessages.Panel2.Controls.Add(spcModule);
            spcMessages.Size = new Size(824, 659);
            spcMessages.SplitterDistance = 235;
            spcMessages.TabIndex = 7;
            // 
            // batchFileMessageList
            // 
            batchFileMessageList.Dock = DockStyle.Fill;
            batchFileMessageList.Location = new Point(0, 0);
            batchFileMessageList.Name = "batchFileMessageList";
            batchFileMessageList.Size = new Size(235, 659);
            batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            spcModule.Dock = DockStyle.Fill;
            spcModule.Location = new Point(0, 0);
            spcModule.Name = "spcModule";
            spcModule.Orientation = Orientation.Horizontal;
            spcModule.Panel1.Controls.Add(pnlModule);
            spcModule.Panel1.Controls.Add(toolStrip1);
            spcModule.Panel2.Controls.Add(pnlTools);
            spcModule.Size = new Size(585, 659);
            spcModule.SplitterDistance = 502;
            spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            pnlModule.Dock = DockStyle.Fill;
            pnlModule.Location = new Point(0, 39);
            pnlModule.Name = "pnlModule";
            pnlModule.Size = new Size(585, 463);
            pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tbSave, tbCancel, tlStatus, tbVerify, tbReports, toolStripSeparator4, tbTools });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(585, 39);
            toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            tbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbSave.Image = (Image)resources.GetObject("tbSave.Image");
            tbSave.ImageTransparentColor = Color.Magenta;
            tbSave.Name = "tbSave";
            tbSave.Size = new Size(36, 36);
            tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            tbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbCancel.Image = (Image)resources.GetObject("tbCancel.Image");
            tbCancel.ImageTransparentColor = Color.Magenta;
            tbCancel.Name = "tbCancel";
            tbCancel.Size = new Size(36, 36);
            // 
            // tlStatus
            // 
            tlStatus.Alignment = ToolStripItemAlignment.Right;
            tlStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tlStatus.Name = "tlStatus";
            tlStatus.Size = new Size(102, 36);
            tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            tbVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbVerify.Image = (Image)resources.GetObject("tbVerify.Image");
            tbVerify.ImageTransparentColor = Color.Magenta;
            tbVerify.Name = "tbVerify";
            tbVerify.Size = new Size(36, 36);
            tbVerify.ToolTipText = "Record Verify [F11]";
            // 
            // tbReports
            // 
            tbReports.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbReports.Image = (Image)resources.GetObject("tbReports.Image");
            tbReports.ImageTransparentColor = Color.Magenta;
            tbReports.Name = "tbReports";
            tbReports.Size = new Size(36, 36);
            tbReports.ToolTipText = "Report Manager [F10]";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 39);
            // 
            // tbTools
            // 
            tbTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbTools.DropDownItems.AddRange(new ToolStripItem[] { tmuMessageList, tmuChartInfo, tmuVisitH, tmuAssessLinks, tmuVolumeList, tmuRequestHist, tmuDefHist, tmuChartDef, tmuGrouper, tmuZENVAFENRegister, tmuChartAct, tmuFieldAuditHist, tmuRecordHist, tmuInterfaceHist, tmuFileHist, tmuFieldDef });
            tbTools.Image = (Image)resources.GetObject("tbTools.Image");
            tbTools.ImageTransparentColor = Color.Magenta;
            tbTools.Name = "tbTools";
            tbTools.Size = new Size(45, 36);
            tbTools.Text = "toolStripDropDownButton1";
            tbTools.ToolTipText = "Tools";
            // 
            // tmuMessageList
            // 
            tmuMessageList.Name = "tmuMessageList";
            tmuMessageList.Size = new Size(219, 22);
            tmuMessageList.Text = "Message List";
            // 
            // tmuChartInfo
            // 
            tmuChartInfo.Name = "tmuChartInfo";
            tmuChartInfo.Size = new Size(219, 22);
            tmuChartInfo.Text = "Chart Inforrmation";
            // 
            // tmuVisitH
            // 
            tmuVisitH.Name = "tmuVisitH";
            tmuVisitH.Size = new Size(219, 22);
            tmuVisitH.Text = "Visit History";
            // 
            // tmuAssessLinks
            // 
            tmuAssessLinks.Name = "tmuAssessLinks";
            tmuAssessLinks.Size = new Size(219, 22);
            tmuAssessLinks.Text = "Assessment Links";
            // 
            // tmuVolumeList
            // 
            tmuVolumeList.Name = "tmuVolumeList";
            tmuVolumeList.Size = new Size(219, 22);
            tmuVolumeList.Text = "Chart Volume List";
            // 
            // tmuRequestHist
            // 
            tmuRequestHist.Name = "tmuRequestHist";
            tmuRequestHist.Size = new Size(219, 22);
            tmuRequestHist.Text = "Request History";
            // 
            // tmuDefHist
            // 
            tmuDefHist.Name = "tmuDefHist";
            tmuDefHist.Size = new Size(219, 22);
            tmuDefHist.Text = "Deficiency History";
            // 
            // tmuChartDef
            // 
            tmuChartDef.Name = "tmuChartDef";
            tmuChartDef.Size = new Size(219, 22);
            tmuChartDef.Text = "Chart Deficiency";
            // 
            // tmuGrouper
            // 
            tmuGrouper.Name = "tmuGrouper";
            tmuGrouper.Size = new Size(219, 22);
            tmuGrouper.Text = "Grouper Calculator";
            // 
            // tmuZENVAFENRegister
            // 
            tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            tmuZENVAFENRegister.Size = new Size(219, 22);
            tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            // 
            // tmuChartAct
            // 
            tmuChartAct.Name = "tmuChartAct";
            tmuChartAct.Size = new Size(219, 22);
            tmuChartAct.Text = "Chart Activity";
            // 
            // tmuFieldAuditHist
            // 
            tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            tmuFieldAuditHist.Size = new Size(219, 22);
            tmuFieldAuditHist.Text = "Field Audit History";
            // 
            // tmuRecordHist
            // 
            tmuRecordHist.Name = "tmuRecordHist";
            tmuRecordHist.Size = new Size(219, 22);
            tmuRecordHist.Text = "Record Update History";
            // 
            // tmuInterfaceHist
            // 
            tmuInterfaceHist.Name = "tmuInterfaceHist";
            tmuInterfaceHist.Size = new Size(219, 22);
            tmuInterfaceHist.Text = "Interface Update History";
            // 
            // tmuFileHist
            // 
            tmuFileHist.Name = "tmuFileHist";
            tmuFileHist.Size = new Size(219, 22);
            tmuFileHist.Text = "File Create History";
            // 
            // tmuFieldDef
            // 
            tmuFieldDef.Name = "tmuFieldDef";
            tmuFieldDef.Size = new Size(219, 22);
            tmuFieldDef.Text = "Field Definition";
            // 
            // pnlTools
            // 
            pnlTools.Dock = DockStyle.Fill;
            pnlTools.Location = new Point(0, 0);
            pnlTools.Name = "pnlTools";
            pnlTools.Size = new Size(585, 153);
            pnlTools.TabIndex = 0;
            // 
            // fFileCreateCorrectSDS
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1101, 744);
            Controls.Add(spcMessages);
            Controls.Add(pnlStatus);
            Controls.Add(pnlLeft);
            Controls.Add(tsEMT);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fFileCreateCorrectSDS";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "File Create - Submission SDS";
            tsEMT.ResumeLayout(false);
            tsEMT.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlSummary.ResumeLayout(false);
            pnlSettings.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            pnlStatus.PerformLayout();
            spcMessages.Panel1.ResumeLayout(false);
            spcMessages.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spcMessages).EndInit();
            spcMessages.ResumeLayout(false);
            spcModule.Panel1.ResumeLayout(false);
            spcModule.Panel1.PerformLayout();
            spcModule.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spcModule).EndInit();
            spcModule.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
