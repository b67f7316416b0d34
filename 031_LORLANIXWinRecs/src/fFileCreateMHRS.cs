/*
 * Runs a form that verifies a batch of MHRS records and writes them to a submission file. The
 * settings control (fc_Control) holds the selected institution, date range and file options, and
 * the data control (fc_Data) loads the batch rows and keeps their counts. Batch verify checks each
 * row against its module and gathers messages into BatchFileMessages, which then fill the message
 * list. Selecting a message opens that record in a module pane for editing. File create loads
 * settings, verifies, checks the counts, writes a header line and one line per record, and then
 * runs the batch record commands and updates sequence, period and lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.BatchInterchange;

namespace LORLANIX.WinRecs
{
    #region fFileCreateMHRS Class - file create
    /// <summary>
    /// Form file create MHRS.
    /// </summary>
    public class fFileCreateMHRS : Form
    {
        #region OtherComponents
        /// <summary>
        /// Tool windows for the lower-right panel. Each is built once in the constructor and added
        /// to pnlTools, and each is pointed at whichever Module is current.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;
        #endregion

        #region Designer Components
        private System.ComponentModel.IContainer components = null;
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
        /// Settings control. Its BatchFileSettings (institution, dates, folder, year, period,
        /// sequence) feed every check, verify and file step in this form.
        /// </summary>
        private FC_MHRS_CIHI_File fc_Control;
        /// <summary>
        /// Batch data control. It holds the loaded batch dataset, the batch key and the per-state
        /// counts that verify, ValidRecordCount and the progress text read.
        /// </summary>
        private FC_MHRS_CIHI_FileData fc_Data;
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
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="batchFileSettings"></param>
        public fFileCreateMHRS(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // Designer controls must exist before the lines below set their text, visibility and
            // handlers.
            InitializeComponent();

            IsWorkStandard = false;
            BatchFileMessages = null;

            // CoreController has to be assigned before the AddTool calls at the end of the
            // constructor, because each of them reads CoreController for captions and
            // construction.
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;

            Modules = new Dictionary<eModuleID, IModule>();
            Module = null;
            // Holds the output lines. It is cleared and refilled by CreateFileCIHI on each file
            // create.
            FileContentsCIHI = new List<string>();
            IsModuleControlLoadedA = false;
            IsModuleControlLoadedS = false;
            IsModuleControlLoadedC = false;
            IsModuleControlLoadedQ = false;
            IsModuleControlLoadedD = false;

            IStringResource StringResource = coreController.CoreControlDetail.StringResource;

            // Replaces the title set in InitializeComponent.
            Text = " WinRecs Tools - MHRS File Create - Submission ";
            // Clear Record Locks shows for LORLANIX coders, or when the Coders profile element is
            // "1". Reset File Status below shows only for LORLANIX coders.
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            // Re-set File Status is offered only to LORLANIX coders, and no profile element can
            // widen that.
            tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            // Stays disabled until a batch verify leaves at least one message in
            // BatchFileMessages.
            tsbWorkStandard.Enabled = false;
            tlStatus.Visible = false;
            tmuMessageList.Text = StringResource[eStringResourceMenus.ViewMessageList];
            tmuChartInfo.Text = StringResource[eStringResourceMenus.ViewChartList];
            tmuVisitH.Text = StringResource[eStringResourceMenus.ViewVisitHistory];
            tmuAssessLinks.Text = StringResource[eStringResourceMenus.ViewAssessLink];
            tmuVolumeList.Text = StringResource[eStringResourceMenus.ViewVolumeList];
            tmuRequestHist.Text = StringResource[eStringResourceMenus.ViewRequestHistory];
            tmuDefHist.Text = StringResource[eStringResourceMenus.ViewDeficiencyHistory];
            tmuChartDef.Text = StringResource[eStringResourceMenus.ViewChartDeficiency];
            tmuGrouper.Text = StringResource[eStringResourceMenus.ViewGrouper];
            tmuZENVAFENRegister.Text = StringResource[eStringResourceMenus.ViewCancerRegistion];
            tmuChartAct.Text = StringResource[eStringResourceMenus.ViewChartActivity];
            tmuFieldAuditHist.Text = StringResource[eStringResourceMenus.ViewFieldAudit];
            tmuRecordHist.Text = StringResource[eStringResourceMenus.ViewRecordHistory];
            tmuInterfaceHist.Text = StringResource[eStringResourceMenus.ViewInterchangeHistory];
            tmuFileHist.Text = StringResource[eStringResourceMenus.ViewFileCreateHistory];
            tmuFieldDef.Text = StringResource[eStringResourceMenus.ViewFieldDefinition];
            // Record Update History is shown only when the AccessUpdateHistory profile element
            // parses as true.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // Any module where the user's Read access is No hides the tool items tied to it.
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
            // These items are hidden here whatever the checks above decided, and none of them gets
            // a click handler below. The items that can still show are message list, visit
            // history, grouper, field audit, record history (per profile), interchange history and
            // file history.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Load runs Build, so the five modules are created only once the form is about to show
            // and not in the constructor.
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

            // When the settings control reports a reset, fc_Control_FileSettingsReset clears the
            // batch state and re-enables the verify and create buttons.
            this.fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            this.batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;

            // Each tool window is created and docked into pnlTools in this order. Module is still
            // null from above, so HideTools returns at once and hides nothing here.
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();
            HideTools();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Set true only by tsbWorkStandard_Click, just before it closes the form, so a caller can
        /// tell after closing that the user chose to work in the standard environment.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Created in LoadFileSettings after a successful load, cleared at the start of each
        /// verify, and set back to null on a settings reset.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }
        #endregion
        #region WinRecs Control
        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        /// <summary>
        /// Created in Build with one entry for each of the five MHRS module IDs, keyed by that ID
        /// so SetModule can pick one.
        /// </summary>
        private Dictionary<eModuleID, IModule> Modules { get; set; }
        /// <summary>
        /// The module currently in use. Batch verify, record loading, the record buttons and the
        /// tool windows all act on whatever this points at.
        /// </summary>
        private IModule Module { get; set; }
        private List<string> FileContentsCIHI { get; set; }
        /// <summary>
        /// Per-module flags that show the module's pane and tools were already created. LoadModule
        /// sets them, and CloseModules closes only the modules whose flag is set.
        /// </summary>
        private bool IsModuleControlLoadedA { get; set; }
        private bool IsModuleControlLoadedS { get; set; }
        private bool IsModuleControlLoadedC { get; set; }
        private bool IsModuleControlLoadedQ { get; set; }
        private bool IsModuleControlLoadedD { get; set; }
        #region Build
        /// <summary>
        /// Creates one module per MHRS module ID, all owned by FileCreateBatch and made with the
        /// user's role, and then initializes the settings control. Build is called from the form
        /// Load handler. Dictionary.Add would throw if it ran a second time, because the keys would
        /// already exist.
        /// </summary>
        private void Build()
        {
            this.Modules.Add(eModuleID.CurrentMHRSA, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSA));
            this.Modules.Add(eModuleID.CurrentMHRSS, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSS));
            this.Modules.Add(eModuleID.CurrentMHRSC, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSC));
            this.Modules.Add(eModuleID.CurrentMHRSQ, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSQ));
            this.Modules.Add(eModuleID.CurrentMHRSD, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentMHRSD));
            this.Module = null;
            this.fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }
        #endregion
        #region Module
        /// <summary>
        /// Points Module at the prebuilt module for the given ID. Any ID outside the five MHRS IDs,
        /// including None from a failed parse, leaves Module null.
        /// </summary>
        private void SetModule(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentMHRSA)
            {
                Module = Modules[eModuleID.CurrentMHRSA];
            }
            else if (moduleID == eModuleID.CurrentMHRSS)
            {
                Module = Modules[eModuleID.CurrentMHRSS];
            }
            else if (moduleID == eModuleID.CurrentMHRSC)
            {
                Module = Modules[eModuleID.CurrentMHRSC];
            }
            else if (moduleID == eModuleID.CurrentMHRSQ)
            {
                Module = Modules[eModuleID.CurrentMHRSQ];
            }
            else if (moduleID == eModuleID.CurrentMHRSD)
            {
                Module = Modules[eModuleID.CurrentMHRSD];
            }
            else
            {
                Module = null;
            }
        }
        #endregion
        #region Batch Functions
        /// <summary>
        /// Verifies the whole loaded batch. Its result is true when verification passed, or when
        /// the user chose not to review the messages during a create. When isCreate is true,
        /// settings are not reloaded here because ExecuteFile has already called
        /// LoadFileSettings(true).
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            // Runs before the guard below, so the settings control refreshes its reverify state
            // even when the verify is then refused.
            fc_Control.CheckCompleteReverify();
            // Checks run in order and stop at the first failure: the login check, then whether the
            // verify button is enabled, which is false while another verify or create is running,
            // then the settings load for verify-only runs, and last whether a batch dataset
            // exists.
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled || (!isCreate && !LoadFileSettings(isCreate))
                || fc_Data.BatchDataSetSC == null)
            {
                return false;
            }

            // Disabling the button blocks a second verify from starting, since the progress
            // updates call DoEvents and so still process clicks and keys.
            tsbBatchVerify.Enabled = false;
            BatchFileMessages.Clear();

            progressBar.Value = 0;
            // The bar's maximum is CountVerify, but every row in the dataset is walked. For
            // example, CountVerify 8 with 10 rows shows rows 9 and 10 as 8 because of the clamp in
            // UpdateProgressBarVerify.
            progressBar.Maximum = fc_Data.CountVerify;

            bool success = BatchVerify(isCreate);

            // Re-enabled whatever the outcome, so the user can verify again after fixing records.
            tsbBatchVerify.Enabled = true;
            return success;
        }
        /// <summary>
        /// Verifies each batch row with the module named by its AppID, runs the two parent checks
        /// for the same institution and date range, and then reduces all results to one eVerifyFile
        /// verdict. During a create, a problem verdict asks whether to review, and answering No
        /// returns true so file creation goes on. Any non-Pass verdict that is not waved through
        /// builds the message list and returns false.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int count = 0;
            foreach (DataRow row in fc_Data.BatchDataSetSC.Tables[0].Rows)
            {
                // The batch key is the same for every row. new Guid(string) throws FormatException
                // when the key is not in a GUID format.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // AppID selects the module. A value that does not parse gives None, and SetModule
                // then leaves Module null.
                eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(row["AppID"].ToString(), eModuleID.None);
                SetModule(moduleID);
                // Marks the module as running under batch verify. LoadRecord sets this back to
                // false when a record is opened for editing.
                Module.IsBatchVerify = true;
                // Builds the verify type from the row's IsValid and IsCustomValid columns, and a
                // value that does not parse counts as Idle.
                cVerifyType batchVerifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                // Messages for this record are added to the shared BatchFileMessages, so they
                // build up across every row of the batch.
                cBatchVerify.Execute(batchKey, batchVerifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));
                UpdateProgressBarVerify(++count);
            }

            bool hasError = false;
            bool hasErrorParent = false;

            // Check for orphan records
            using (DataSet ds = cCheckParentFile_MHRS.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo))
            {
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Error, string.Format("There are assessments in this batch with the corresponding assessment not submitted (this error prevents these assessements from being sent)"));
                        hasError = true;
                    }
                }
            }

            // When this check returns rows, it also calls cUpdateValidFlagE_MHRS on each returned
            // RecordID, which updates those records before the valid count is recomputed below.
            using (DataSet ds = cCheckParentValid_MHRS.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo))
            {
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Error, string.Format("There are assessments in this batch with the corresponding assessment not valid (this error prevents these assessements from being sent)"));
                        hasErrorParent = true;

                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            cUpdateValidFlagE_MHRS.Execute(cCommonMethods.ParseLong(r["RecordID"].ToString()));
                        }
                    }
                }
            }
            // Recounts valid records after the flag updates above, so the count ValidRecordCount
            // reads later includes their effect.
            fc_Data.SetBatchValidCount();
            // The branches are tested in order. A LORLANIX coder gets LORLANIXCoder whenever any
            // problem exists. Otherwise, a warning on either the system or EMT side gives Warn as
            // long as neither parent check failed. Failing that, any parent failure or critical or
            // error type gives Error, and everything else stays Pass. For example, a non-coder
            // with a system Warning and an EMT_Error gets Warn, because the Warn branch is tested
            // first.
            eVerifyFile verify = eVerifyFile.Pass;
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder
                && (hasError || hasErrorParent || BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
            {
                verify = eVerifyFile.LORLANIXCoder;
            }
            else if (!hasError && !hasErrorParent
                && (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning))
            {
                verify = eVerifyFile.Warn;
            }
            else if (hasError || hasErrorParent || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
            {
                verify = eVerifyFile.Error;
            }
            // These prompts appear only during a create. During a verify-only run, every non-Pass
            // verdict falls through to building the message list.
            if (isCreate)
            {
                if (verify == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verify == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verify == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }
            // A Pass verdict returns without touching the message list or the work-standard
            // button.
            if (verify == eVerifyFile.Pass)
            {
                return true;
            }
            this.lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Turns on the work-standard button only when messages exist, which is the same
            // condition tsbWorkStandard_Click checks before it offers to close.
            this.tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;
            return false;
        }
        /// <summary>
        /// Creates the submission file. The order is login check, both buttons enabled, settings
        /// and batch load, a full verify in create mode, and then the record-count check. Only
        /// after all of these pass is anything written, and only after the file is written are the
        /// database statements and settings updates applied.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbFileCreate.Enabled || !tsbBatchVerify.Enabled || !LoadFileSettings(true)
                || !ExecuteVerify(true) || !ValidRecordCount())
            {
                return false;
            }

            // Both buttons stay disabled after a successful create. Only
            // fc_Control_FileSettingsReset enables them again, so the same batch cannot be created
            // twice without resetting the settings.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            string fileFolder = fc_Control.BatchFileSettings.FileFolder;
            // File index 0 is the only file this form names. The name is built from clinic year,
            // batch year, period, institution display and sequence number.
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_MHRS.Execute(fc_Control.BatchFileSettings.ClinicYear, fc_Control.BatchFileSettings.BatchYear,
                fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            // The path is the folder and the name joined with a backslash, so folder F and name N
            // give F\N.
            string filePathCIHI = fileFolder + @"\" + fc_Control.BatchFileSettings.GetFileName(0);

            // When no content dataset came back, the buttons are re-enabled and none of the
            // record, sequence or lock updates below are run.
            if (!CreateFileCIHI(filePathCIHI))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // Record statements run only after the file has been written, so a failed write leaves
            // the records unchanged.
            ICommands batchRecordCommands = fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(batchRecordCommands);

            // The sequence number and batch period are updated only after a successful write, so
            // the next file gets new values.
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();
            // Removes this user's batch lock for the MHRS module type, care type, institution and
            // date range used for this file.
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.MHRS, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
            fc_Data.DisplayCreatedFiles(fileFolder, filePathCIHI);

            return true;
        }
        /// <summary>
        /// Copies the settings from the control and then sets up the batch key that BatchVerify
        /// parses as a Guid. It returns false and skips the key when the sync fails.
        /// </summary>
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
        /// Loads or refreshes the batch and gives true only when loading succeeds. Settings are
        /// synced first, then warnings are checked (skipped once a batch is loaded), then errors. A
        /// batch already loaded is synced rather than reloaded.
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
            // Fail, No, CloseFile and Grouper all stop the caller. Only any other result creates a
            // fresh message set bound to the current settings.
            switch (loadFile)
            {
                case eLoadFile.Fail:
                case eLoadFile.No:
                    return false;
                case eLoadFile.CloseFile:
                    CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
                default:
                    BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
                    return true;
            }
        }
        #endregion
        #region Check Validation
        /// <summary>
        /// Runs the blocking checks in turn, and the first one that fails stops the rest: module
        /// access, preferred folder, clinic year, the facility file (only when IsFileCreate is
        /// set), batch locks held for this user, and record locks.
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
            // The facility file name is "MHRS_CI" followed by ClinicYear. A year value Y gives
            // "MHRS_CIY". The warn checks run the same test when IsFileCreate is not set, so it
            // always runs in exactly one of the two places.
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "MHRS_CI" + fc_Control.BatchFileSettings.ClinicYear))
            {
                return false;
            }
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.MHRS, fc_Control.BatchFileSettings))
            {
                return false;
            }
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.MHRS, fc_Control.BatchFileSettings))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks that the user can act on. They are skipped once a batch is loaded, so they run
        /// only before the first load for the current settings.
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
            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "MHRS_CI" + fc_Control.BatchFileSettings.ClinicYear))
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
        /// <summary>
        /// Rejects when the batch is empty. With no deletes, it also rejects when there is nothing
        /// to insert or correct, or when no record is valid and the LORLANIXCoder setting does not
        /// parse as true. Example: all=5, delete=0, insert=3, valid=0, setting not true gives
        /// rejected; the same with delete=1 passes.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (fc_Data.CountCurrentBatchAll == 0 ||
               (fc_Data.CountDelete == 0 && ((fc_Data.CountInsert == 0 && fc_Data.CountCorrect == 0) ||
                (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder)))))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }
        #endregion
        #region File Create
        /// <summary>
        /// Writes a header line and then one line per content row, in the dataset's row order, to
        /// fileFolderPath. It returns false when no content dataset is returned, and in that case
        /// nothing is written.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            FileContentsCIHI.Clear();

            DataSet ds = fc_Data.GetBatchFileContent();
            if (ds != null)
            {
                using (ds)
                {
                    int batchRecordCount = ds.Tables[0].Rows.Count;
                    // The data control keeps the row count, and the header below uses it as the
                    // record count, so the header always matches the number of lines that follow
                    // it.
                    fc_Data.BatchRecordCount = batchRecordCount;

                    //*******************Create Control header**********************
                    progressBar.Value = 0;
                    progressBar.Maximum = batchRecordCount;
                    int count = 0;
                    // The batch period is left-padded to two characters, so "3" becomes "03" and
                    // "12" stays "12".
                    FileContentsCIHI.Add(
                        cGetControlHeaderCIHI_MHRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.ClinicYear,
                        fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), batchRecordCount.ToString())
                        );

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        CheckBatchRecordLineMHRS(recordID, row);

                        UpdateProgressBarCreate(++count);
                    }
                }
                // Writes only after the using block, which means the dataset has already been
                // disposed and only FileContentsCIHI is used.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }
            return ds != null;
        }
        private bool CreateFileClose()
        {
            return true;
        }
        #endregion
        #region Record
        /// <summary>
        /// Builds one output line by joining Section1 through Section4 in that order. A DataRow
        /// indexer returns DBNull rather than null for empty columns, and DBNull.ToString() is
        /// empty, so an empty section adds nothing. A null row adds no line at all.
        /// </summary>
        private void CheckBatchRecordLineMHRS(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (content["Section1"] != null)
            {
                sb.Append(content["Section1"].ToString());
            }
            if (content["Section2"] != null)
            {
                sb.Append(content["Section2"].ToString());
            }
            if (content["Section3"] != null)
            {
                sb.Append(content["Section3"].ToString());
            }
            if (content["Section4"] != null)
            {
                sb.Append(content["Section4"].ToString());
            }
            FileContentsCIHI.Add(sb.ToString());
        }
        #endregion
        #region Progress Bar
        /// <summary>
        /// Clamps progress to the maximum before setting Value, because a ProgressBar throws
        /// ArgumentOutOfRangeException for values above Maximum. For example, progress 12 with a
        /// maximum of 10 is shown as 10. The label also shows the skip count.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);
            progressBar.Value = progress;
            // Repaints the label and bar inside the long loop. It also processes pending clicks
            // and keys, which is why the verify and create buttons are disabled while the loop
            // runs.
            System.Windows.Forms.Application.DoEvents();
        }
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }
            // Same as the verify version, but the label shows the invalid count instead of the
            // skip count.
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, progressBar.Maximum, fc_Data.CountInvalid);
            progressBar.Value = progress;
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion
        #region Module
        /// <summary>
        /// Hides every module pane in pnlModule. Other control types in the panel are left as they
        /// are.
        /// </summary>
        private void HideModules()
        {
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }
        /// <summary>
        /// Hides every module pane and then shows the first one whose module ID matches.
        /// </summary>
        private void ShowModule(eModuleID moduleID)
        {
            HideModules();
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Visible = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Gives focus to the first pane for the module and then to its input field.
        /// </summary>
        private void FocusModule(eModuleID moduleID)
        {
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Focus();
                    ((ModuleSubToolWindow)control).SetInputFocus();
                    break;
                }
            }
        }
        /// <summary>
        /// Makes the module current and shows its pane. The first time a module ID arrives, its
        /// tools are created, its flag is set and a new pane is built. Later calls show the
        /// existing pane and activate its tools. An ID outside the five cases skips the switch with
        /// Module unchanged, and goes on to build a pane for it.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentMHRSA:
                    SetModule(eModuleID.CurrentMHRSA);
                    if (IsModuleControlLoadedA)
                    {
                        ShowModule(eModuleID.CurrentMHRSA);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        // Tools are created before the flag is set and before the pane is built,
                        // while Module already points at this module.
                        CreateTools();
                        IsModuleControlLoadedA = true;
                    }
                    break;
                case eModuleID.CurrentMHRSS:
                    SetModule(eModuleID.CurrentMHRSS);
                    if (IsModuleControlLoadedS)
                    {
                        ShowModule(eModuleID.CurrentMHRSS);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoadedS = true;
                    }
                    break;
                case eModuleID.CurrentMHRSC:
                    SetModule(eModuleID.CurrentMHRSC);
                    if (IsModuleControlLoadedC)
                    {
                        ShowModule(eModuleID.CurrentMHRSC);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoadedC = true;
                    }
                    break;
                case eModuleID.CurrentMHRSQ:
                    SetModule(eModuleID.CurrentMHRSQ);
                    if (IsModuleControlLoadedQ)
                    {
                        ShowModule(eModuleID.CurrentMHRSQ);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoadedQ = true;
                    }
                    break;
                case eModuleID.CurrentMHRSD:
                    SetModule(eModuleID.CurrentMHRSD);
                    if (IsModuleControlLoadedD)
                    {
                        ShowModule(eModuleID.CurrentMHRSD);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoadedD = true;
                    }
                    break;
            }
            // Earlier panes are hidden so the new docked pane is the only one showing.
            HideModules();
            // Otherwise create a new sub tool window for the module.
            ModuleSubToolWindow moduleControl = new ModuleSubToolWindow();
            moduleControl.Dock = DockStyle.Fill;
            moduleControl.Text = Module.ModuleElement.ModuleTitle;
            // Fills the pane from the current Module, so SetModule in the switch above has to run
            // first.
            moduleControl.Fill(CoreController, Module);
            pnlModule.Controls.Add(moduleControl);
        }
        /// <summary>
        /// Closes every module whose pane was created. Because it goes through SetModule, Module is
        /// left pointing at the last module closed, in A, S, C, Q, D order.
        /// </summary>
        private void CloseModules()
        {
            if (IsModuleControlLoadedA)
            {
                SetModule(eModuleID.CurrentMHRSA);
                Module.Close();
            }
            if (IsModuleControlLoadedS)
            {
                SetModule(eModuleID.CurrentMHRSS);
                Module.Close();
            }
            if (IsModuleControlLoadedC)
            {
                SetModule(eModuleID.CurrentMHRSC);
                Module.Close();
            }
            if (IsModuleControlLoadedQ)
            {
                SetModule(eModuleID.CurrentMHRSQ);
                Module.Close();
            }
            if (IsModuleControlLoadedD)
            {
                SetModule(eModuleID.CurrentMHRSD);
                Module.Close();
            }
        }
        #endregion
        #region Record
        /// <summary>
        /// Loads the record into the current module, puts it into edit, verifies it, focuses the
        /// pane and moves to the message's field and occurrence. None of this happens when Module
        /// is null or the load fails.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (Module == null)
            {
                return;
            }
            Module.IsBatchVerify = false;
            if (cRecordLoad.Execute(Module, recordKey))
            {
                DoEditRecord();
                DoVerifyRecord();
                FocusModule(Module.ModuleElement.ModuleID);

                IField field = Module.Fields[fieldKey];
                if (field != null)
                {
                    cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
                }
            }
        }
        /// <summary>
        /// Starts edit mode only for a record that is neither New nor Read, and lets cRecordEdit
        /// skip its messages.
        /// </summary>
        private void DoEditRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.ModuleElement.RecordElement.RecordState == eRecordState.Read)
            {
                return;
            }
            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }
        /// <summary>
        /// Verifies the record first. A system or EMT error shows the required-fields notice and
        /// stops without saving. Otherwise a splash dialog is shown with the module, and the record
        /// is put back into edit afterward.
        /// </summary>
        private void DoSaveRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                return;
            }

            Module.Messages.Close();
            // Messages are closed first so this verify builds a fresh set. The disabled-value flag
            // passed in is the inverse of the KeepDisabledValue setting.
            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            new fSplash(Module).ShowDialog();

            DoEditRecord();
        }
        /// <summary>
        /// Cancels edits on the current record unless there is no module or the record is New.
        /// </summary>
        private void DoCancelRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                return;
            }
            cRecordCancel.Execute(Module);
        }
        /// <summary>
        /// Re-verifies the current record with the batch's edit library and clears earlier messages
        /// first. This is the same verification call DoSaveRecord makes.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                return;
            }
            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
        }
        /// <summary>
        /// Opens the report viewer for the current module with empty second and third arguments.
        /// Module is passed even when it is null.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }
        /// <summary>
        /// Syncs settings without loading the batch and then opens report selection for the
        /// settings' institution.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }
            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }
        #endregion
        #region SubTools
        /// <summary>
        /// Hides all seven tool windows. It does nothing while no module is current.
        /// </summary>
        private void HideTools()
        {
            if (Module == null)
            {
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
        /// Creates each tool's sub-tool for the current module. If none of the seven windows is
        /// visible afterward, the message list is shown so the tools panel is never empty.
        /// </summary>
        private void CreateTools()
        {
            if (Module == null)
            {
                return;
            }
            this.messageToolWindow.CreateSubTool(Module);
            this.visitHistoryToolWindow.CreateSubTool(Module);
            this.grouperToolWindow.CreateSubTool(Module);
            this.fieldAuditToolWindow.CreateSubTool(Module);
            this.recordHistoryToolWindow.CreateSubTool(Module);
            this.interchangeHistoryToolWindow.CreateSubTool(Module);
            this.fileCreateHistoryToolWindow.CreateSubTool(Module);
            if (!this.messageToolWindow.Visible
                && !this.visitHistoryToolWindow.Visible
                && !this.grouperToolWindow.Visible
                && !this.fieldAuditToolWindow.Visible
                && !this.recordHistoryToolWindow.Visible
                && !this.interchangeHistoryToolWindow.Visible
                && !this.fileCreateHistoryToolWindow.Visible)
            {
                this.messageToolWindow.Visible = true;
            }
        }
        /// <summary>
        /// Switches each tool window to the current module's already created sub-tool. LoadModule
        /// calls this when it returns to a module it loaded before.
        /// </summary>
        private void ActivateTools()
        {
            if (Module == null)
            {
                return;
            }
            this.messageToolWindow.ActivateSubTool(Module);
            this.visitHistoryToolWindow.ActivateSubTool(Module);
            this.grouperToolWindow.ActivateSubTool(Module);
            this.fieldAuditToolWindow.ActivateSubTool(Module);
            this.recordHistoryToolWindow.ActivateSubTool(Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(Module);
        }
        private void AddToolMessages()
        {
            // The message list is the only tool constructed with the user and profile, and the
            // only one whose event this form handles.
            messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            messageToolWindow.Dock = DockStyle.Fill;
            messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;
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
        #endregion
        #endregion
        #region Form
        #region Form Load
        /// <summary>
        /// Restores the saved window settings, using 100 and 100 as the two values passed, and then
        /// builds the modules. Build runs here rather than in the constructor.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            Build();
        }
        #endregion
        #region Form Key Down
        /// <summary>
        /// The form receives keys before its child controls because KeyPreview is set in
        /// InitializeComponent. Esc closes the form, F7 saves, F8 cancels, F10 opens the record
        /// report or, with Shift, the batch report, F11 verifies the record or, with Shift, the
        /// batch, and F12 creates the file.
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
                    return;
                }
                DoReportRecord();
            }
            else if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                {
                    ExecuteVerify(false);
                    return;
                }
                DoVerifyRecord();
            }
            else if (e.KeyCode == Keys.F12)
            {
                ExecuteFile();
            }
        }
        #endregion
        #region Form Closed
        /// <summary>
        /// Asks before closing only while the settings are Loaded, and answering No cancels the
        /// close. Otherwise the batch data is reset, the opened modules are closed and the window
        /// settings are saved.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // tsbWorkStandard_Click changes the status to WorkStandard before calling Close, so
            // that path closes without this prompt.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            fc_Data.Reset();
            CloseModules();

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }
        #endregion
        #region Executables
        /// <summary>
        /// The verify-only result is ignored here. Any messages show up in the message list
        /// instead.
        /// </summary>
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
        /// Shows the record-lock report for the synced institution and date range. The settings are
        /// synced first but the batch is not loaded.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }
        /// <summary>
        /// Clears record locks for the synced institution and date range. The button is visible
        /// only under the constructor's coder or profile condition.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            // The reset runs only when the check passes for the same institution and date range.
            // The button is visible only to LORLANIX coders.
            if (cCheckReSetSubmitCIHI_MHRS_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_MHRS_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }
        /// <summary>
        /// Acts only when settings are Loaded and the last verify left messages. When the user
        /// confirms, IsWorkStandard is set and the settings status changes before the form closes.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && BatchFileMessages != null && BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    IsWorkStandard = true;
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
        /// <summary>
        /// The message list has no per-module step here. Its contents come from the module's
        /// messages once CreateTools or ActivateTools has run.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.messageToolWindow.Visible = true;
        }
        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            // ShowSubTool is called before the window is made visible, so the window has the
            // current module's data when it appears. The other history and grouper items follow
            // the same order.
            this.visitHistoryToolWindow.ShowSubTool(Module);
            this.visitHistoryToolWindow.Visible = true;
        }
        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.grouperToolWindow.ShowSubTool(Module);
            this.grouperToolWindow.Visible = true;
        }
        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.fieldAuditToolWindow.ShowSubTool(Module);
            this.fieldAuditToolWindow.Visible = true;
        }
        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.recordHistoryToolWindow.ShowSubTool(Module);
            this.recordHistoryToolWindow.Visible = true;
        }
        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }
        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (Module == null)
            {
                return;
            }

            HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Returns the form to its pre-load state: both batch buttons enabled, batch data and
        /// message list cleared, progress reset, opened modules closed and the message set dropped.
        /// The module-loaded flags are not cleared here.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;

            this.fc_Data.Reset();
            this.batchFileMessageList.Clear();
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;
            CloseModules();
            BatchFileMessages = null;
        }
        /// <summary>
        /// Opens the module for the selected message and then loads the record at the message's
        /// field and occurrence. An error is shown instead when no module could be set. Focus then
        /// moves to the first pane in pnlModule if there is one.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            LoadModule(moduleID);
            if (Module == null)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
            }
            else
            {
                LoadRecord(recordID, fieldKey, occurrence);
            }
            if (this.pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }
        /// <summary>
        /// Moves the cursor to the field named in the selected message, at its occurrence. Nothing
        /// happens without a current module, a message field or a matching field.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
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
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, so a finalizer call does not
            // touch other managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top strip holds the batch buttons. The left panel has the
        /// settings control above the data control. On the right, a status panel with label and bar
        /// sits over a split with the message list on the left and, on the right, the module pane
        /// and its toolbar above the tools panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFileCreateMHRS));
            this.tsEMT = new ToolStrip();
            this.tsbBatchVerify = new ToolStripButton();
            this.tsbFileCreate = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbBatchReport = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbChkLock = new ToolStripButton();
            this.tsbClrLock = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbReset = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbWorkStandard = new ToolStripButton();
            this.pnlLeft = new Panel();
            this.pnlSummary = new Panel();
            this.fc_Data = new FC_MHRS_CIHI_FileData();
            this.pnlSettings = new Panel();
            this.fc_Control = new FC_MHRS_CIHI_File();
            this.pnlStatus = new Panel();
            this.lblProgress = new Label();
            this.progressBar = new ProgressBar();
            this.spcMessages = new SplitContainer();
            this.batchFileMessageList = new BatchFileMessageList();
            this.spcModule = new SplitContainer();
            this.pnlModule = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.tbSave = new ToolStripButton();
            this.tbCancel = new ToolStripButton();
            this.tlStatus = new ToolStripLabel();
            this.tbVerify = new ToolStripButton();
            this.tbReports = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tbTools = new ToolStripDropDownButton();
            this.tmuMessageList = new ToolStripMenuItem();
            this.tmuChartInfo = new ToolStripMenuItem();
            this.tmuVisitH = new ToolStripMenuItem();
            this.tmuAssessLinks = new ToolStripMenuItem();
            this.tmuVolumeList = new ToolStripMenuItem();
            this.tmuRequestHist = new ToolStripMenuItem();
            this.tmuDefHist = new ToolStripMenuItem();
            this.tmuChartDef = new ToolStripMenuItem();
            this.tmuGrouper = new ToolStripMenuItem();
            this.tmuZENVAFENRegister = new ToolStripMenuItem();
            this.tmuChartAct = new ToolStripMenuItem();
            this.tmuFieldAuditHist = new ToolStripMenuItem();
            this.tmuRecordHist = new ToolStripMenuItem();
            this.tmuInterfaceHist = new ToolStripMenuItem();
            this.tmuFileHist = new ToolStripMenuItem();
            this.tmuFieldDef = new ToolStripMenuItem();
            this.pnlTools = new Panel();
            this.tsEMT.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).BeginInit();
            this.spcMessages.Panel1.SuspendLayout();
            this.spcMessages.Panel2.SuspendLayout();
            this.spcMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).BeginInit();
            this.spcModule.Panel1.SuspendLayout();
            this.spcModule.Panel2.SuspendLayout();
            this.spcModule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsEMT
            // 
            this.tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEMT.Items.AddRange(new ToolStripItem[] {
            this.tsbBatchVerify,
            this.tsbFileCreate,
            this.toolStripSeparator2,
            this.tsbBatchReport,
            this.toolStripSeparator3,
            this.tsbChkLock,
            this.tsbClrLock,
            this.toolStripSeparator1,
            this.tsbReset,
            this.toolStripSeparator5,
            this.tsbWorkStandard});
            this.tsEMT.Location = new System.Drawing.Point(0, 0);
            this.tsEMT.Name = "tsEMT";
            this.tsEMT.Size = new System.Drawing.Size(1284, 39);
            this.tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            this.tsbBatchVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbBatchVerify.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchVerify.Image")));
            this.tsbBatchVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchVerify.Name = "tsbBatchVerify";
            this.tsbBatchVerify.Size = new System.Drawing.Size(36, 36);
            this.tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            // 
            // tsbFileCreate
            // 
            this.tsbFileCreate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbFileCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsbFileCreate.Image")));
            this.tsbFileCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileCreate.Name = "tsbFileCreate";
            this.tsbFileCreate.Size = new System.Drawing.Size(36, 36);
            this.tsbFileCreate.ToolTipText = "Create File [F12]";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbBatchReport
            // 
            this.tsbBatchReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbBatchReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchReport.Image")));
            this.tsbBatchReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchReport.Name = "tsbBatchReport";
            this.tsbBatchReport.Size = new System.Drawing.Size(36, 36);
            this.tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbChkLock
            // 
            this.tsbChkLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbChkLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbChkLock.Image")));
            this.tsbChkLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChkLock.Name = "tsbChkLock";
            this.tsbChkLock.Size = new System.Drawing.Size(36, 36);
            this.tsbChkLock.ToolTipText = "Check Record Locks";
            // 
            // tsbClrLock
            // 
            this.tsbClrLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbClrLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbClrLock.Image")));
            this.tsbClrLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClrLock.Name = "tsbClrLock";
            this.tsbClrLock.Size = new System.Drawing.Size(36, 36);
            this.tsbClrLock.ToolTipText = "Clear Record Locks";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbReset
            // 
            this.tsbReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbReset.Image")));
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(36, 36);
            this.tsbReset.ToolTipText = "Re-set File Status";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbWorkStandard
            // 
            this.tsbWorkStandard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbWorkStandard.Image = ((System.Drawing.Image)(resources.GetObject("tsbWorkStandard.Image")));
            this.tsbWorkStandard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWorkStandard.Name = "tsbWorkStandard";
            this.tsbWorkStandard.Size = new System.Drawing.Size(36, 36);
            this.tsbWorkStandard.ToolTipText = "Work in Standard Environment";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlSummary);
            this.pnlLeft.Controls.Add(this.pnlSettings);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 39);
            this.pnlLeft.Margin = new Padding(4, 3, 4, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(323, 819);
            this.pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.fc_Data);
            this.pnlSummary.Dock = DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(0, 273);
            this.pnlSummary.Margin = new Padding(4, 3, 4, 3);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(323, 546);
            this.pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            this.fc_Data.BatchRecordCount = 0;
            this.fc_Data.BorderStyle = BorderStyle.FixedSingle;
            this.fc_Data.Dock = DockStyle.Fill;
            this.fc_Data.Location = new System.Drawing.Point(0, 0);
            this.fc_Data.Margin = new Padding(5, 3, 5, 3);
            this.fc_Data.Name = "fc_Data";
            this.fc_Data.Size = new System.Drawing.Size(323, 546);
            this.fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.fc_Control);
            this.pnlSettings.Dock = DockStyle.Top;
            this.pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSettings.Margin = new Padding(4, 3, 4, 3);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(323, 273);
            this.pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            this.fc_Control.Dock = DockStyle.Fill;
            this.fc_Control.Location = new System.Drawing.Point(0, 0);
            this.fc_Control.Margin = new Padding(5, 3, 5, 3);
            this.fc_Control.Name = "fc_Control";
            this.fc_Control.Size = new System.Drawing.Size(323, 273);
            this.fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblProgress);
            this.pnlStatus.Controls.Add(this.progressBar);
            this.pnlStatus.Dock = DockStyle.Top;
            this.pnlStatus.Location = new System.Drawing.Point(323, 39);
            this.pnlStatus.Margin = new Padding(4, 3, 4, 3);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(961, 53);
            this.pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(6, 6);
            this.lblProgress.Margin = new Padding(4, 0, 4, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(128, 13);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.progressBar.Location = new System.Drawing.Point(6, 27);
            this.progressBar.Margin = new Padding(4, 3, 4, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(950, 21);
            this.progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            this.spcMessages.Dock = DockStyle.Fill;
            this.spcMessages.Location = new System.Drawing.Point(323, 92);
            this.spcMessages.Margin = new Padding(4, 3, 4, 3);
            this.spcMessages.Name = "spcMessages";
            // 
            // spcMessages.Panel1
            // 
            this.spcMessages.Panel1.Controls.Add(this.batchFileMessageList);
            // 
            // spcMessages.Panel2
            // 
            this.spcMessages.Panel2.Controls.Add(this.spcModule);
            this.spcMessages.Size = new System.Drawing.Size(961, 766);
            this.spcMessages.SplitterDistance = 274;
            this.spcMessages.SplitterWidth = 5;
            this.spcMessages.TabIndex = 7;
            // 
            // batchFileMessageList
            // 
            this.batchFileMessageList.Dock = DockStyle.Fill;
            this.batchFileMessageList.Location = new System.Drawing.Point(0, 0);
            this.batchFileMessageList.Margin = new Padding(5, 3, 5, 3);
            this.batchFileMessageList.Name = "batchFileMessageList";
            this.batchFileMessageList.Size = new System.Drawing.Size(274, 766);
            this.batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            this.spcModule.Dock = DockStyle.Fill;
            this.spcModule.Location = new System.Drawing.Point(0, 0);
            this.spcModule.Margin = new Padding(4, 3, 4, 3);
            this.spcModule.Name = "spcModule";
            this.spcModule.Orientation = Orientation.Horizontal;
            // 
            // spcModule.Panel1
            // 
            this.spcModule.Panel1.Controls.Add(this.pnlModule);
            this.spcModule.Panel1.Controls.Add(this.toolStrip1);
            // 
            // spcModule.Panel2
            // 
            this.spcModule.Panel2.Controls.Add(this.pnlTools);
            this.spcModule.Size = new System.Drawing.Size(682, 766);
            this.spcModule.SplitterDistance = 583;
            this.spcModule.SplitterWidth = 5;
            this.spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            this.pnlModule.Dock = DockStyle.Fill;
            this.pnlModule.Location = new System.Drawing.Point(0, 39);
            this.pnlModule.Margin = new Padding(4, 3, 4, 3);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new System.Drawing.Size(682, 544);
            this.pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tbSave,
            this.tbCancel,
            this.tlStatus,
            this.tbVerify,
            this.tbReports,
            this.toolStripSeparator4,
            this.tbTools});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(682, 39);
            this.toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(36, 36);
            this.tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            this.tbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new System.Drawing.Size(36, 36);
            // 
            // tlStatus
            // 
            this.tlStatus.Alignment = ToolStripItemAlignment.Right;
            this.tlStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tlStatus.Name = "tlStatus";
            this.tlStatus.Size = new System.Drawing.Size(102, 36);
            this.tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            this.tbVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tbVerify.Image")));
            this.tbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbVerify.Name = "tbVerify";
            this.tbVerify.Size = new System.Drawing.Size(36, 36);
            this.tbVerify.ToolTipText = "Record Verify [F11]";
            // 
            // tbReports
            // 
            this.tbReports.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
            this.tbReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReports.Name = "tbReports";
            this.tbReports.Size = new System.Drawing.Size(36, 36);
            this.tbReports.ToolTipText = "Report Manager [F10]";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tbTools
            // 
            this.tbTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbTools.DropDownItems.AddRange(new ToolStripItem[] {
            this.tmuMessageList,
            this.tmuChartInfo,
            this.tmuVisitH,
            this.tmuAssessLinks,
            this.tmuVolumeList,
            this.tmuRequestHist,
            this.tmuDefHist,
            this.tmuChartDef,
            this.tmuGrouper,
            this.tmuZENVAFENRegister,
            this.tmuChartAct,
            this.tmuFieldAuditHist,
            this.tmuRecordHist,
            this.tmuInterfaceHist,
            this.tmuFileHist,
            this.tmuFieldDef});
            this.tbTools.Image = ((System.Drawing.Image)(resources.GetObject("tbTools.Image")));
            this.tbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbTools.Name = "tbTools";
            this.tbTools.Size = new System.Drawing.Size(45, 36);
            this.tbTools.Text = "toolStripDropDownButton1";
            this.tbTools.ToolTipText = "Tools";
            // 
            // tmuMessageList
            // 
            this.tmuMessageList.Name = "tmuMessageList";
            this.tmuMessageList.Size = new System.Drawing.Size(219, 22);
            this.tmuMessageList.Text = "Message List";
            // 
            // tmuChartInfo
            // 
            this.tmuChartInfo.Name = "tmuChartInfo";
            this.tmuChartInfo.Size = new System.Drawing.Size(219, 22);
            this.tmuChartInfo.Text = "Chart Inforrmation";
            // 
            // tmuVisitH
            // 
            this.tmuVisitH.Name = "tmuVisitH";
            this.tmuVisitH.Size = new System.Drawing.Size(219, 22);
            this.tmuVisitH.Text = "Visit History";
            // 
            // tmuAssessLinks
            // 
            this.tmuAssessLinks.Name = "tmuAssessLinks";
            this.tmuAssessLinks.Size = new System.Drawing.Size(219, 22);
            this.tmuAssessLinks.Text = "Assessment Links";
            // 
            // tmuVolumeList
            // 
            this.tmuVolumeList.Name = "tmuVolumeList";
            this.tmuVolumeList.Size = new System.Drawing.Size(219, 22);
            this.tmuVolumeList.Text = "Chart Volume List";
            // 
            // tmuRequestHist
            // 
            this.tmuRequestHist.Name = "tmuRequestHist";
            this.tmuRequestHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRequestHist.Text = "Request History";
            // 
            // tmuDefHist
            // 
            this.tmuDefHist.Name = "tmuDefHist";
            this.tmuDefHist.Size = new System.Drawing.Size(219, 22);
            this.tmuDefHist.Text = "Deficiency History";
            // 
            // tmuChartDef
            // 
            this.tmuChartDef.Name = "tmuChartDef";
            this.tmuChartDef.Size = new System.Drawing.Size(219, 22);
            this.tmuChartDef.Text = "Chart Deficiency";
            // 
            // tmuGrouper
            // 
            this.tmuGrouper.Name = "tmuGrouper";
            this.tmuGrouper.Size = new System.Drawing.Size(219, 22);
            this.tmuGrouper.Text = "Grouper Calculator";
            // 
            // tmuZENVAFENRegister
            // 
            this.tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            this.tmuZENVAFENRegister.Size = new System.Drawing.Size(219, 22);
            this.tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            // 
            // tmuChartAct
            // 
            this.tmuChartAct.Name = "tmuChartAct";
            this.tmuChartAct.Size = new System.Drawing.Size(219, 22);
            this.tmuChartAct.Text = "Chart Activity";
            // 
            // tmuFieldAuditHist
            // 
            this.tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            this.tmuFieldAuditHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldAuditHist.Text = "Field Audit History";
            // 
            // tmuRecordHist
            // 
            this.tmuRecordHist.Name = "tmuRecordHist";
            this.tmuRecordHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRecordHist.Text = "Record Update History";
            // 
            // tmuInterfaceHist
            // 
            this.tmuInterfaceHist.Name = "tmuInterfaceHist";
            this.tmuInterfaceHist.Size = new System.Drawing.Size(219, 22);
            this.tmuInterfaceHist.Text = "Interface Update History";
            // 
            // tmuFileHist
            // 
            this.tmuFileHist.Name = "tmuFileHist";
            this.tmuFileHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFileHist.Text = "File Create History";
            // 
            // tmuFieldDef
            // 
            this.tmuFieldDef.Name = "tmuFieldDef";
            this.tmuFieldDef.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldDef.Text = "Field Definition";
            // 
            // pnlTools
            // 
            this.pnlTools.Dock = DockStyle.Fill;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Margin = new Padding(4, 3, 4, 3);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(682, 178);
            this.pnlTools.TabIndex = 0;
            // 
            // fFileCreateMHRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 858);
            this.Controls.Add(this.spcMessages);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.tsEMT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MinimizeBox = false;
            this.Name = "fFileCreateMHRS";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File Create - Submission MHRS";
            this.tsEMT.ResumeLayout(false);
            this.tsEMT.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.spcMessages.Panel1.ResumeLayout(false);
            this.spcMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).EndInit();
            this.spcMessages.ResumeLayout(false);
            this.spcModule.Panel1.ResumeLayout(false);
            this.spcModule.Panel1.PerformLayout();
            this.spcModule.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).EndInit();
            this.spcModule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
