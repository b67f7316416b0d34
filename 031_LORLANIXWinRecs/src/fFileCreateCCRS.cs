/*
 * A Windows Forms window that verifies a batch of CCRS records and writes them into one submission
 * text file for the facility and date range chosen in the settings panel. The fc_Control panel
 * holds BatchFileSettings and fc_Data holds the loaded batch rows, key and counts. Verify sends
 * each batch row through the per-record module named by its AppID and gathers results in
 * BatchFileMessages, which the message list on the left then shows. File create reloads the
 * settings, verifies again, writes a control header plus one line per record, runs the batch
 * record commands, advances the sequence number and batch period, and deletes this user's batch
 * locks. Picking a message opens that record's module in pnlModule, with tool windows below it.
 * Build, run on Load, must come before any module lookup because Modules starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The form keeps one module instance per CCRS module ID, a pointer to the current one, and a
    /// flag per ID that records whether that module's window and sub-tools have been created yet.
    /// </summary>
    public class fFileCreateCCRS : System.Windows.Forms.Form
    {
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
        /// Settings panel: supplies BatchFileSettings to almost every operation here and raises
        /// FileSettingsReset when the user resets the settings.
        /// </summary>
        private FC_CCRS_CIHI_File fc_Control;
        /// <summary>
        /// Batch summary panel: holds the loaded BatchDataSet, BatchKey, the Count* figures used
        /// for progress and record-count checks, and the commands run after the file is written.
        /// </summary>
        private FC_CCRS_CIHI_FileData fc_Data;
        private ToolStripButton tsbChkLock;
        private ToolStripButton tsbClrLock;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbReset;
        private Panel pnlStatus;
        private SplitContainer spcMessages;
        /// <summary>
        /// Lists batch messages after a verify and raises BatchFileMessageRecordSelect when the
        /// user picks one.
        /// </summary>
        private BatchFileMessageList batchFileMessageList;
        private SplitContainer spcModule;
        private ToolStrip toolStrip1;
        private ToolStripButton tbSave;
        private ToolStripButton tbCancel;
        private ToolStripLabel tlStatus;
        private ProgressBar progressBar;
        private Label lblProgress;
        /// <summary>
        /// The seven tool windows are not created by InitializeComponent; the AddTool* methods
        /// build them in the constructor and stack them in pnlTools with Dock.Fill, so visibility
        /// decides which one shows.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        /// <summary>
        /// Host for one ModuleSubToolWindow per module opened from the message list; HideModules
        /// and ShowModule switch between them.
        /// </summary>
        private Panel pnlModule;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;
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
        /// Sets up menus and permissions, wires every handler and builds the tool windows; modules
        /// are not created until the Load event runs Build.
        /// </summary>
        public fFileCreateCCRS(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // Must run first, because every following line sets properties or events on
            // designer-created controls.
            InitializeComponent();

            this.IsWorkStandard = false;

            // Stays null until LoadFileSettings succeeds; FileSettingsReset sets it back to null.
            this.BatchFileMessages = null;

            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;
            // Filled only by Build; before Load, SetModule for any CCRS ID would fail its
            // dictionary lookup.
            this.Modules = new Dictionary<eModuleID, IModule>();
            this.Module = null;

            this.FileContentsCIHI = new List<string>();


            this.IsModuleControlLoaded0A = false;
            this.IsModuleControlLoaded01 = false;
            this.IsModuleControlLoaded02 = false;
            this.IsModuleControlLoaded03 = false;
            this.IsModuleControlLoaded05 = false;
            this.IsModuleControlLoaded06 = false;
            this.IsModuleControlLoaded07 = false;
            this.IsModuleControlLoaded08 = false;
            this.IsModuleControlLoaded09 = false;
            this.IsModuleControlLoaded17 = false;

            // The string resource supplies the captions for the tool menu items below, overriding
            // the designer texts.
            var stringResource = coreController.CoreControlDetail.StringResource;

            // Replaces the caption set in InitializeComponent.
            this.Text = " WinRecs Tools - MDS (CCRS) File Create - Submission ";

            //EMT Environment
            this.tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder ||
                                      this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";

            // Reset is shown only to LORLANIX coders, while the clear-lock button above is also
            // shown when the ClearRecordLock profile element equals "1".
            this.tsbReset.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder;

            // Enabled again only when a batch verify leaves messages in BatchFileMessages.
            this.tsbWorkStandard.Enabled = false;

            this.tlStatus.Visible = false;

            //EMT Tool Menu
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

            // Record update history is shown only when the AccessUpdateHistory profile element
            // parses as true.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // Each hide here depends on the user's Read access to another module; a chart
            // deficiency item is hidden by either of two access checks.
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

            //Remove some of the tool menu items
            this.tmuChartInfo.Visible = false;
            // These items are hidden in every case, so they stay hidden whatever the access checks
            // above decided.
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;

            // Load runs Build, so the modules and fc_Control.Initialize wait until the form is
            // shown.
            this.Load += FormLoad_EventHandler;
            this.KeyDown += FormKeyDown_EventHandler;
            this.FormClosing += FormClosing_EventHandler;

            this.tsbBatchVerify.Click += tsbBatchVerify_Click;
            this.tsbFileCreate.Click += tsbFileCreate_Click;
            this.tsbBatchReport.Click += tsbBatchReport_Click;

            this.tsbChkLock.Click += tsbChkLock_Click;
            this.tsbClrLock.Click += tsbClrLock_Click;
            this.tsbReset.Click += tsbReset_Click;
            this.tsbWorkStandard.Click += tsbWorkStandard_Click;

            this.tbSave.Click += tbSave_Click;
            this.tbCancel.Click += tbCancel_Click;
            this.tbVerify.Click += tbVerify_Click;
            this.tbReports.Click += tbReports_Click;

            this.tmuMessageList.Click += tmuMessageList_Click;
            this.tmuVisitH.Click += tmuVisitH_Click;
            this.tmuGrouper.Click += tmuGrouper_Click;
            this.tmuFieldAuditHist.Click += tmuFieldAuditHist_Click;
            this.tmuRecordHist.Click += tmuRecordHist_Click;
            this.tmuInterfaceHist.Click += tmuInterfaceHist_Click;
            this.tmuFileHist.Click += tmuFileHist_Click;

            // A settings reset clears the loaded batch, the messages and the open modules.
            this.fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;

            this.batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;

            // The tool windows must exist before HideTools; at this point Module is still null, so
            // HideTools returns at once and the windows keep the visibility they were created
            // with.
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();
            HideTools();
        }

        ///////////////////////////////
        /// private properties
        ///////////////////////////////
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Messages from the last batch verify, tied to the current settings; exposed for reading
        /// outside the form.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Settings handed in by the constructor and passed once to fc_Control.Initialize in Build.
        /// </summary>
        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        private Dictionary<eModuleID, IModule> Modules { get; set; }

        /// <summary>
        /// The module currently selected by SetModule. BatchVerify reassigns it for every row, so
        /// after a verify it points at the module of the last row processed.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Output lines for the file being created: the control header first, then one line per
        /// record.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }

        // module loaded flags
        private bool IsModuleControlLoaded0A { get; set; }
        /// <summary>
        /// Flags are paired with module IDs by LoadModule and CloseModules, not by suffix:
        /// 0A→CCRS_0A, 01→CCRS_17, 02→CCRS_09, 03→CCRS_01, 05→CCRS_02, 06→CCRS_03, 07→CCRS_05,
        /// 08→CCRS_06, 09→CCRS_07, 17→CCRS_08.
        /// </summary>
        private bool IsModuleControlLoaded01 { get; set; }
        private bool IsModuleControlLoaded02 { get; set; }
        private bool IsModuleControlLoaded03 { get; set; }
        private bool IsModuleControlLoaded05 { get; set; }
        private bool IsModuleControlLoaded06 { get; set; }
        private bool IsModuleControlLoaded07 { get; set; }
        private bool IsModuleControlLoaded08 { get; set; }
        private bool IsModuleControlLoaded09 { get; set; }
        private bool IsModuleControlLoaded17 { get; set; }

        ///////////////////////////////
        /// private methods
        ///////////////////////////////
        private void Build()
        {
            // Creates all ten CCRS modules for the user's role under the file-create-batch owner.
            // Dictionary.Add throws on a duplicate key, so Build can run only once per form
            // instance, which the Load event ensures.
            var roleID = this.CoreController.CoreControlDetail.User.UserProfile.RoleID;

            //CCRS
            this.Modules.Add(eModuleID.CurrentCCRS_0A, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_0A));
            this.Modules.Add(eModuleID.CurrentCCRS_17, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_17));
            this.Modules.Add(eModuleID.CurrentCCRS_09, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_09));
            this.Modules.Add(eModuleID.CurrentCCRS_01, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_01));
            this.Modules.Add(eModuleID.CurrentCCRS_02, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_02));

            //CCO
            this.Modules.Add(eModuleID.CurrentCCRS_03, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_03));
            this.Modules.Add(eModuleID.CurrentCCRS_05, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_05));
            this.Modules.Add(eModuleID.CurrentCCRS_06, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_06));
            this.Modules.Add(eModuleID.CurrentCCRS_07, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_07));
            this.Modules.Add(eModuleID.CurrentCCRS_08, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, roleID, eModuleID.CurrentCCRS_08));

            // No module is current until a batch row or a message selection picks one.
            this.Module = null;

            // The settings panel is initialised only after the modules exist, using the settings
            // passed to the constructor.
            this.fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Maps one of the ten CCRS IDs to its prebuilt module; any other ID, including
        /// eModuleID.None from a failed AppID parse, leaves Module null.
        /// </summary>
        private void SetModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentCCRS_0A: { this.Module = this.Modules[eModuleID.CurrentCCRS_0A]; break; }
                case eModuleID.CurrentCCRS_17: { this.Module = this.Modules[eModuleID.CurrentCCRS_17]; break; }
                case eModuleID.CurrentCCRS_09: { this.Module = this.Modules[eModuleID.CurrentCCRS_09]; break; }
                case eModuleID.CurrentCCRS_01: { this.Module = this.Modules[eModuleID.CurrentCCRS_01]; break; }
                case eModuleID.CurrentCCRS_02: { this.Module = this.Modules[eModuleID.CurrentCCRS_02]; break; }

                case eModuleID.CurrentCCRS_03: { this.Module = this.Modules[eModuleID.CurrentCCRS_03]; break; }
                case eModuleID.CurrentCCRS_05: { this.Module = this.Modules[eModuleID.CurrentCCRS_05]; break; }
                case eModuleID.CurrentCCRS_06: { this.Module = this.Modules[eModuleID.CurrentCCRS_06]; break; }
                case eModuleID.CurrentCCRS_07: { this.Module = this.Modules[eModuleID.CurrentCCRS_07]; break; }
                case eModuleID.CurrentCCRS_08: { this.Module = this.Modules[eModuleID.CurrentCCRS_08]; break; }
                default: { this.Module = null; break; }
            }
        }

        /// <summary>
        /// Shared by batch verify (isCreate false) and file create (isCreate true). Returns true
        /// when the batch passes, or during create when the user declines to review messages;
        /// otherwise returns false.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {

            // Runs before the login check, so the reverify check happens even when the method then
            // returns early.
            this.fc_Control.CheckCompleteReverify();

            if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }
            // The disabled button marks a verify in progress; progress updates call
            // Application.DoEvents, so clicks and keys can arrive mid-run and this guard stops a
            // second verify from starting.
            if (!this.tsbBatchVerify.Enabled) { return false; }
            // In create mode ExecuteFile has already loaded the settings with isCreate true, so
            // they are not loaded again here.
            if (!isCreate && !this.LoadFileSettings(isCreate)) { return false; }
            if (this.fc_Data.BatchDataSet == null) { return false; }

            this.tsbBatchVerify.Enabled = false;

            // Messages from any earlier verify are dropped so the result reflects this run only.
            this.BatchFileMessages.Clear();

            this.progressBar.Value = 0;
            // CountVerify sets the scale; UpdateProgressBarVerify clamps values above it.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            var result = this.BatchVerify(isCreate);

            this.tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Verifies every batch row through its module, runs two parent-assessment checks over the
        /// whole institution and date range, and then sorts the outcome into Pass, Warn, Error or
        /// LORLANIXCoder.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;

            //verification loop
            foreach (DataRow contentRow in this.fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key string is parsed again for each row; a string that is not a valid
                // GUID makes the Guid constructor throw.
                Guid recordBatchKey = new Guid(this.fc_Data.BatchKey);

                // AppID picks which module verifies the row; SetModule turns unknown values into a
                // null Module.
                eModuleID moduleID = cCommonMethods.ParseEnum(contentRow["AppID"].ToString(), eModuleID.None);
                this.SetModule(moduleID);

                this.Module.IsBatchVerify = true;

                // Both verify states fall back to Idle when the stored IsValid or IsCustomValid
                // text does not parse.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum(contentRow["IsValid"].ToString(), eVerifyType.Idle),
                                                         cCommonMethods.ParseEnum(contentRow["IsCustomValid"].ToString(), eVerifyType.Idle));

                long recordKey = cCommonMethods.ParseLong(contentRow["RecordID"].ToString());

                // Adds any messages for this record to BatchFileMessages, using the current
                // settings and module.
                cBatchVerify.Execute(recordBatchKey, verifyType, this.fc_Control.BatchFileSettings, this.BatchFileMessages, this.Module, recordKey);

                this.UpdateProgressBarVerify(++progress);
            }


            bool dualSubmit = false;
            bool dualFailure = false;

            // Any returned row means an assessment in the range whose corresponding assessment has
            // not been submitted; this sets dualSubmit.
            using (DataSet dsA = cCheckParentFile_CCRS.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem,
                                                              this.fc_Control.BatchFileSettings.DateFrom,
                                                              this.fc_Control.BatchFileSettings.DateTo))
            {
                if (dsA != null)
                {
                    if (dsA.Tables[0].Rows.Count > 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Warning, "There are assessments in this batch with the corresponding assessment not submitted (this error prevents these assessements from being sent)");
                        dualSubmit = true;
                    }
                }
            }

            // Any returned row means the corresponding assessment is not valid; this sets
            // dualFailure and each listed RecordID goes to cUpdateValidFlagE_CCRS.
            using (DataSet dsA = cCheckParentValid_CCRS.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem,
                                                                this.fc_Control.BatchFileSettings.DateFrom,
                                                                this.fc_Control.BatchFileSettings.DateTo))
            {
                if (dsA != null)
                {
                    if (dsA.Tables[0].Rows.Count > 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Warning, "There are assessments in this batch with the corresponding assessment not valid (this error prevents these assessements from being sent)");
                        dualFailure = true;

                        foreach (DataRow recordRow in dsA.Tables[0].Rows)
                        {
                            long recordKey = cCommonMethods.ParseLong(recordRow["RecordID"].ToString());

                            cUpdateValidFlagE_CCRS.Execute(recordKey);
                        }
                    }
                }
            }

            // Valid counts are recomputed after the flag updates above, so ValidRecordCount sees
            // them.
            this.fc_Data.SetBatchValidCount();

            // For coders, any dual flag or any major message type other than None gives
            // LORLANIXCoder. For others, Warn needs no dual flags and a system Warning or
            // EMT_Warning. Example: no dual flags, system Warning and EMT EMT_Critical still gives
            // Warn, because the Warn test is checked first. Major types matching neither branch
            // leave Pass.
            eVerifyFile verifyFile = eVerifyFile.Pass;

            if (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (dualSubmit || dualFailure || this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    verifyFile = eVerifyFile.LORLANIXCoder;
                }

            }
            else
            {
                if (!dualSubmit &&
                    !dualFailure &&
                    (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning ||
                     this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning))
                {
                    verifyFile = eVerifyFile.Warn;
                }
                else if (dualSubmit ||
                    dualFailure ||
                     this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical ||
                     this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                     this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical ||
                     this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error)
                {
                    verifyFile = eVerifyFile.Error;
                }

            }

            // During create, answering NO to review returns true so the file is still written; any
            // other answer falls through to show the messages and stop.
            if (isCreate)
            {
                if (verifyFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO) { return true; }
                }
                else if (verifyFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO) { return true; }
                }
                else if (verifyFile == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO) { return true; }
                }
            }

            // A pass returns without touching the message list or the work-standard button.
            if (verifyFile == eVerifyFile.Pass) { return true; }

            this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(this.CoreController, this.BatchFileMessages);

            // The work-standard button becomes usable only when there are messages to work on.
            this.tsbWorkStandard.Enabled = this.BatchFileMessages.Count > 0;

            return false;
        }


        /// <summary>
        /// Runs the full create sequence: login, button state, settings load, verify, record count,
        /// then file write and database updates. Every guard returns false before anything is
        /// written.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }
            // Both buttons must be enabled; after a successful create they stay disabled until
            // FileSettingsReset enables them again.
            if (!this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled) { return false; }
            if (!this.LoadFileSettings(true)) { return false; }
            if (!this.ExecuteVerify(true)) { return false; }
            // Rejects batches with nothing to send, based on the counts left in fc_Data after
            // verify.
            if (!this.ValidRecordCount()) { return false; }

            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            string fileFolder = this.fc_Control.BatchFileSettings.FileFolder;

            // The generated name is stored as file name 0 in the settings before the path is built
            // from it.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_CCRS.Execute(this.fc_Control.BatchFileSettings.ClinicYear,
                                                                                            this.fc_Control.BatchFileSettings.BatchYear,
                                                                                            this.fc_Control.BatchFileSettings.BatchPeriod,
                                                                                            this.fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                                            this.fc_Control.BatchFileSettings.SequenceNumber));
            // The folder and name are joined with a backslash; the folder itself comes from the
            // settings.
            string filePath = fileFolder + @"\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            // Fails only when fc_Data returns no content dataset; the buttons are then enabled
            // again so the user can retry.
            if (!this.CreateFileCIHI(filePath))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }

            //batch commands
            ICommands commands = this.fc_Data.BatchRecordCommands();
            // The batch record commands run only after the file has been written.
            cDataAccess.GetInstance().ExecuteStatements(commands);

            //update sequence number and batch period
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            // The sequence number and batch period advance only after a successful write, so the
            // next file gets a new name; the batch locks for this user, care type, institution and
            // date range are then deleted.
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();

            //clean up batch locks
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.CCRS, this.fc_Control.BatchFileSettings.CareType, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            this.fc_Data.DisplayCreatedFiles(fileFolder, filePath);

            return true;
        }

        /// <summary>
        /// Pushes the panel's values into BatchFileSettings and then sets up the batch key;
        /// SyncSettings failing stops both.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            if (!this.fc_Control.SyncSettings(isCreate)) { return false; }

            this.fc_Data.SetUpBatchKey();

            return true;
        }

        /// <summary>
        /// Validates the settings (warning checks, then error checks) and then loads or syncs the
        /// batch data. It creates a fresh BatchFileMessages only when the load outcome allows the
        /// run to go on.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            //validation logic
            if (!this.SetFileSettings(isCreate)) { return false; }
            if (!this.CheckFileSettingsWarn()) { return false; }
            if (!this.CheckFileSettingsError()) { return false; }

            eLoadFile loadFile;

            //load update
            if (this.fc_Data.BatchLoaded)
            {
                // When a batch is already loaded, it is synced against the current settings
                // instead of reloaded.
                loadFile = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else
            {
                loadFile = this.fc_Data.LoadBatchData(this.CoreController, this.fc_Control.BatchFileSettings);
            }

            // Fail, No, CloseFile and Grouper all stop the load; any other outcome continues.
            switch (loadFile)
            {
                case eLoadFile.Fail: { return false; }
                case eLoadFile.No: { return false; }
                case eLoadFile.CloseFile: { this.CreateFileClose(); return false; }
                case eLoadFile.Grouper: { return false; }
            }

            // A new message set bound to the current settings replaces the previous one, so each
            // load starts with no messages.
            this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);

            return true;
        }

        /// <summary>
        /// Hard checks that stop the run when any fails: module access, preferred folder, batch
        /// year, the facility file in create mode, and existing batch or record locks.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess()) { return false; }
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.ClinicYear)) { return false; }

            // In create mode the facility file is checked here on every load; in the other mode
            // CheckFileSettingsWarn checks it only before the batch is loaded. The name is
            // "MDS_CI" followed by the clinic year.
            if (this.fc_Control.BatchFileSettings.IsFileCreate)
            {
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "MDS_CI" + this.fc_Control.BatchFileSettings.ClinicYear)) { return false; }
            }

            if (!cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.CCRS, this.fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.CCRS, this.fc_Control.BatchFileSettings)) { return false; }

            return true;
        }

        /// <summary>
        /// These checks run only while no batch is loaded; once fc_Data reports BatchLoaded, later
        /// verifies and creates skip them.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (!this.fc_Data.BatchLoaded)
            {
                if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings)) { return false; }
                if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings)) { return false; }
                if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings)) { return false; }
                if (!this.fc_Control.BatchFileSettings.IsFileCreate)
                {
                    if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "MDS_CI" + this.fc_Control.BatchFileSettings.ClinicYear)) { return false; }
                }
                if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings)) { return false; }
                if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings)) { return false; }
                
            }

            return true;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so rejection happens when All is 0, or when Delete is
        /// 0 and either Insert and Correct are both 0, or Valid is 0 and the LORLANIXCoder setting
        /// is not true. Example: All 5, Delete 0, Insert 3, Valid 0, not coder gives a rejection;
        /// with Delete 1 it passes.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (this.fc_Data.CountCurrentBatchAll == 0 || this.fc_Data.CountDelete == 0 && (this.fc_Data.CountInsert == 0 && this.fc_Data.CountCorrect == 0 || this.fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the output lines from the batch content and writes them to the given path.
        /// Returns false only when there is no content dataset, and nothing is written then.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            this.FileContentsCIHI.Clear();

            DataSet contentDataSet = this.fc_Data.GetBatchFileContent();

            if (contentDataSet != null)
            {
                using (contentDataSet)
                {
                    int recCount = contentDataSet.Tables[0].Rows.Count;

                    // The record count is kept on fc_Data and also written into the control
                    // header.
                    this.fc_Data.BatchRecordCount = recCount;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = recCount;

                    int progress = 0;

                    //CCRS' Control header is a bit different so we need to add our multiple elements here and then join it to the others
                    this.FileContentsCIHI.Add(cGetControlHeaderCIHI_CCRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.ClinicYear,
                                                    this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recCount.ToString()));

                    foreach (DataRow content in contentDataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        this.CheckBatchRecordLineCCRS(recordID, content);

                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                // Written after the using block has disposed the dataset; the lines were already
                // copied into FileContentsCIHI.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }
            return contentDataSet != null;
        }

        private bool CreateFileClose()
        {
            return true;
        }

        /// <summary>
        /// Joins the five element groups in fixed order, with no separator, into one output line
        /// per record.
        /// </summary>
        private void CheckBatchRecordLineCCRS(long recordID, DataRow content)
        {
            if (content == null) { return; }

            var value = new StringBuilder();

            // A database null is a DBNull, not null, so it passes these checks and its ToString
            // adds an empty string; a missing column would throw from the DataRow indexer instead.
            if (content["AElements"] != null) { value.Append(content["AElements"].ToString()); }
            if (content["BCDEFElements"] != null) { value.Append(content["BCDEFElements"].ToString()); }
            if (content["GHIJKElements"] != null) { value.Append(content["GHIJKElements"].ToString()); }
            if (content["LOMNPQRElements"] != null) { value.Append(content["LOMNPQRElements"].ToString()); }
            if (content["AElements2"] != null) { value.Append(content["AElements2"].ToString()); }

            this.FileContentsCIHI.Add(value.ToString());
        }

        /// <summary>
        /// Clamps the value to Maximum, since ProgressBar.Value throws when set above it, and
        /// reports the skipped count in the label. DoEvents lets the window repaint during the
        /// loop.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > this.progressBar.Maximum) { progress = this.progressBar.Maximum; }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);

            this.progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Same as the verify update, but reports the invalid count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum) { progress = this.progressBar.Maximum; }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);

            this.progressBar.Value = progress;
            Application.DoEvents();
        }

        ///////////////////////////////
        /// private methods
        ///////////////////////////////
        private void HideModules()
        {
            // Hides every module window in pnlModule and leaves any other control alone.
            foreach (Control control in this.pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows only the first module window whose module has the given ID.
        /// </summary>
        private void ShowModule(eModuleID moduleID)
        {
            this.HideModules();

            foreach (Control control in this.pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    if (((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                    {
                        control.Visible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the matching module window and then lets it place input focus itself.
        /// </summary>
        private void FocusModule(eModuleID moduleID)
        {
            foreach (Control control in this.pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    if (((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                    {
                        control.Focus();
                        ((ModuleSubToolWindow)control).SetInputFocus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// On first use of an ID, creates the module's sub-tools, sets its loaded flag and falls
        /// through to add a new module window; on later uses it shows the existing window,
        /// activates the tools and returns.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentCCRS_0A:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_0A);

                        // Example: a second selection of a CCRS_0A record finds the flag set,
                        // shows the existing window and returns without creating another.
                        if (this.IsModuleControlLoaded0A) { this.ShowModule(eModuleID.CurrentCCRS_0A); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded0A = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_17:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_17);

                        if (this.IsModuleControlLoaded01) { this.ShowModule(eModuleID.CurrentCCRS_17); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded01 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_09:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_09);

                        if (this.IsModuleControlLoaded02) { this.ShowModule(eModuleID.CurrentCCRS_09); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded02 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_01:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_01);

                        if (this.IsModuleControlLoaded03) { this.ShowModule(eModuleID.CurrentCCRS_01); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded03 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_02:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_02);

                        if (this.IsModuleControlLoaded05) { this.ShowModule(eModuleID.CurrentCCRS_02); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded05 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_03:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_03);

                        if (this.IsModuleControlLoaded06) { this.ShowModule(eModuleID.CurrentCCRS_03); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded06 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_05:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_05);

                        if (this.IsModuleControlLoaded07) { this.ShowModule(eModuleID.CurrentCCRS_05); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded07 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_06:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_06);

                        if (this.IsModuleControlLoaded08) { this.ShowModule(eModuleID.CurrentCCRS_06); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded08 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_07:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_07);

                        if (this.IsModuleControlLoaded09) { this.ShowModule(eModuleID.CurrentCCRS_07); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded09 = true;
                        break;
                    }
                case eModuleID.CurrentCCRS_08:
                    {
                        this.SetModule(eModuleID.CurrentCCRS_08);

                        if (this.IsModuleControlLoaded17) { this.ShowModule(eModuleID.CurrentCCRS_08); this.ActivateTools(); return; }

                        this.CreateTools();
                        this.IsModuleControlLoaded17 = true;
                        break;
                    }
            }

            // Other module windows are hidden before the new one is added, so only the new window
            // is visible.
            this.HideModules();

            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(this.CoreController, this.Module);

            this.pnlModule.Controls.Add(moduleSubToolWindow);
        }

        /// <summary>
        /// Closes each module that has had its window created. The loaded flags are not cleared,
        /// and Module ends up pointing at the last module closed.
        /// </summary>
        private void CloseModules()
        {
            if (this.IsModuleControlLoaded0A)
            {
                this.SetModule(eModuleID.CurrentCCRS_0A);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded01)
            {
                this.SetModule(eModuleID.CurrentCCRS_17);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded02)
            {
                this.SetModule(eModuleID.CurrentCCRS_09);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded03)
            {
                this.SetModule(eModuleID.CurrentCCRS_01);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded05)
            {
                this.SetModule(eModuleID.CurrentCCRS_02);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded06)
            {
                this.SetModule(eModuleID.CurrentCCRS_03);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded07)
            {
                this.SetModule(eModuleID.CurrentCCRS_05);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded08)
            {
                this.SetModule(eModuleID.CurrentCCRS_06);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded09)
            {
                this.SetModule(eModuleID.CurrentCCRS_07);
                this.Module.Close();
            }

            if (this.IsModuleControlLoaded17)
            {
                this.SetModule(eModuleID.CurrentCCRS_08);
                this.Module.Close();
            }
        }

        /// <summary>
        /// Opens a record picked from the message list: loads it, moves to editing, runs verify,
        /// focuses the module window and moves to the field and occurrence named by the message.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (this.Module == null) { return; }

            // The batch loop sets this flag to true for each row; it is turned off before an
            // interactive load.
            this.Module.IsBatchVerify = false;

            if (!cRecordLoad.Execute(this.Module, recordKey)) { return; }

            this.DoEditRecord();
            this.DoVerifyRecord();

            this.FocusModule(this.Module.ModuleElement.ModuleID);

            // The field lookup can return null, and the move is skipped then.
            IField field = this.Module.Fields[fieldKey];

            if (field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// Does nothing when no record is open or the record is only being read.
        /// </summary>
        private void DoEditRecord()
        {
            if (this.Module == null) { return; }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Read) { return; }

            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Verifies the current record. A Pass from either the system or the EMT verify runs
        /// cInvalidRequiredFields and returns; otherwise a splash dialog opens for the module and
        /// the record goes back into edit.
        /// </summary>
        private void DoSaveRecord()
        {
            if (this.Module == null) { return; }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }

            DateTime startTime = DateTime.Now;

            this.Module.Messages.Close();

            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);

            TimeSpan span = DateTime.Now.Subtract(startTime);

            // Either verify passing is enough. Example: system Fail with EMT Pass still takes this
            // branch.
            if (verifyType.VerifyTypeSystem == eVerifyType.Pass || verifyType.VerifyTypeEMT == eVerifyType.Pass)
            {
                cInvalidRequiredFields.Execute();
                return;
            }
            else
            {
                startTime = DateTime.Now;

                fSplash splash = new fSplash(this.Module);
                splash.ShowDialog();

                span = DateTime.Now.Subtract(startTime);
            }

            this.DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (this.Module == null) { return; }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }

            cRecordCancel.Execute(this.Module);
        }

        /// <summary>
        /// Closes the module's messages and verifies against the settings' edit library, passing
        /// the inverse of KeepDisabledValue.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (this.Module == null) { return; }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }

            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        private void DoReportRecord()
        {
            // The current module is passed as it is, even when none has been selected.
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }

        /// <summary>
        /// Only syncs the settings and batch key, without loading the batch, before opening the
        /// report selector with "N", "N" parameters.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            if (!this.SetFileSettings(false)) { return; }

            cLaunchReportSelect.Execute(this.CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        private void HideTools()
        {
            // Before any module is chosen this returns, so the tool windows cannot all be hidden
            // then.
            if (this.Module == null) { return; }

            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Gives every tool window a sub-tool for the new module; if none is visible afterward, the
        /// message list is shown so the tool area is not empty.
        /// </summary>
        private void CreateTools()
        {
            if (this.Module == null) { return; }

            this.messageToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);

            if (!this.messageToolWindow.Visible &&
                !this.visitHistoryToolWindow.Visible &&
                !this.grouperToolWindow.Visible &&
                !this.fieldAuditToolWindow.Visible &&
                !this.recordHistoryToolWindow.Visible &&
                !this.interchangeHistoryToolWindow.Visible &&
                !this.fileCreateHistoryToolWindow.Visible)
            {
                this.messageToolWindow.Visible = true;
            }
        }

        /// <summary>
        /// Switches every tool window to the sub-tool of a module whose tools were already created.
        /// </summary>
        private void ActivateTools()
        {
            if (this.Module == null) { return; }

            this.messageToolWindow.ActivateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
        }

        private void AddToolMessages()
        {
            // Only the message list raises field selections, which move to the matching field in
            // the current module.
            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(messageToolWindow_MessageFieldSelected);

            this.pnlTools.Controls.Add(messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            // Each AddTool method creates one tool window, docks it to fill pnlTools, sets its
            // caption from the string resource and adds it to the panel.
            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        ///
        /// event handlers
        ///
        private void FormLoad_EventHandler(object sender, System.EventArgs e)
        {
            // Restores the saved window settings, passing 100 and 100, before creating the
            // modules.
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);

            this.Build();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
        /// child control has focus. Shift with F10 or F11 selects the batch action; without Shift
        /// they act on the current record.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)       { this.Close(); return; }
            if (e.KeyCode == Keys.F7)           { this.DoSaveRecord(); return; }
            if (e.KeyCode == Keys.F8)           { this.DoCancelRecord(); return; }

            if (e.KeyCode == Keys.F10)
            {
                if (e.Shift) { this.DoReportBatch(); return; }
                this.DoReportRecord();
                return;
            }

            if (e.KeyCode == Keys.F11)
            {
                if (e.Shift) { this.ExecuteVerify(false); return; }
                this.DoVerifyRecord();
                return;
            }

            if (e.KeyCode == Keys.F12)          { this.ExecuteFile(); return; }
        }

        /// <summary>
        /// With loaded settings the user must confirm; NO cancels the close. Otherwise the batch
        /// data is reset, the modules are closed and the window settings are saved.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            this.fc_Data.Reset();
            this.CloseModules();

            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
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
            this.DoReportBatch();
        }

        /// <summary>
        /// Shows a record lock report for the institution and date range after syncing the
        /// settings.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            if (!this.SetFileSettings(false)) { return; }

            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            if (!this.SetFileSettings(false)) { return; }

            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        /// <summary>
        /// Resets the submit state only when the check for that institution and date range returns
        /// true, and then reports completion.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            if (!this.SetFileSettings(false)) { return; }

            if (cCheckReSetSubmitCIHI_CCRS_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_CCRS_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem,
                                                      this.fc_Control.BatchFileSettings.InstitutionDisplay,
                                                      this.fc_Control.BatchFileSettings.BatchYear,
                                                      this.fc_Control.BatchFileSettings.BatchPeriod,
                                                      this.fc_Control.BatchFileSettings.DateFrom,
                                                      this.fc_Control.BatchFileSettings.DateTo);

                cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        /// <summary>
        /// Applies only when settings are loaded and a verify left messages. The status changes to
        /// WorkStandard before Close so FormClosing skips its confirmation, and IsWorkStandard is
        /// left readable after the window closes.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }

            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (this.BatchFileMessages != null && this.BatchFileMessages.Count > 0)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                    {
                        this.IsWorkStandard = true;
                        this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                        this.Close();
                    }
                }
            }
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            this.DoSaveRecord();
        }

        private void tbCancel_Click(object sender, EventArgs e)
        {
            this.DoCancelRecord();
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
            // The message list needs no refresh here; the other tool menus call ShowSubTool for
            // the current module first.
            if (this.Module == null) { return; }

            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null) { return; }

            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Returns the form to its idle state: both batch buttons enabled, batch data and messages
        /// cleared, progress at zero and modules closed. BatchFileMessages becomes null until the
        /// next settings load.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            this.fc_Data.Reset();

            this.batchFileMessageList.Clear();

            this.lblProgress.Text = "No Records Selected";

            this.progressBar.Value = 0;

            this.CloseModules();

            this.BatchFileMessages = null;
        }

        /// <summary>
        /// Loads the module named by the message, reports an error if none is set and otherwise
        /// opens the record at the message's field and occurrence.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            this.LoadModule(moduleID);

            if (this.Module == null)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
            }
            else
            {
                this.LoadRecord(recordID, fieldKey, occurrence);
            }

            // Focus goes to the first child of pnlModule, which is the first module window that
            // was added.
            if (this.pnlModule.Controls.Count > 0) { this.pnlModule.Controls[0].Focus(); }
        }

        /// <summary>
        /// Moves to the field and occurrence that a message names in the current module; a missing
        /// module, message field or field ends it silently.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (this.Module == null || messageField == null) { return; }

            IField field = this.Module.Fields[messageField.FieldKey];

            if (field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top tool strip, a settings and summary column on the left, a progress
        /// bar, and a split area holding the message list, the module area and the tool panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFileCreateCCRS));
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
            fc_Data = new FC_CCRS_CIHI_FileData();
            pnlSettings = new Panel();
            fc_Control = new FC_CCRS_CIHI_File();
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
            ((System.ComponentModel.ISupportInitialize)spcMessages).BeginInit();
            spcMessages.Panel1.SuspendLayout();
            spcMessages.Panel2.SuspendLayout();
            spcMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spcModule).BeginInit();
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
            tsEMT.Size = new Size(1284, 39);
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
            pnlLeft.Margin = new Padding(4, 3, 4, 3);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(323, 819);
            pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            pnlSummary.Controls.Add(fc_Data);
            pnlSummary.Dock = DockStyle.Fill;
            pnlSummary.Location = new Point(0, 273);
            pnlSummary.Margin = new Padding(4, 3, 4, 3);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Size = new Size(323, 546);
            pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            fc_Data.BatchRecordCount = 0;
            fc_Data.BorderStyle = BorderStyle.FixedSingle;
            fc_Data.Dock = DockStyle.Fill;
            fc_Data.Location = new Point(0, 0);
            fc_Data.Margin = new Padding(5, 3, 5, 3);
            fc_Data.Name = "fc_Data";
            fc_Data.Size = new Size(323, 546);
            fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            pnlSettings.Controls.Add(fc_Control);
            pnlSettings.Dock = DockStyle.Top;
            pnlSettings.Location = new Point(0, 0);
            pnlSettings.Margin = new Padding(4, 3, 4, 3);
            pnlSettings.Name = "pnlSettings";
            pnlSettings.Size = new Size(323, 273);
            pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            fc_Control.Dock = DockStyle.Fill;
            fc_Control.Location = new Point(0, 0);
            fc_Control.Margin = new Padding(5, 3, 5, 3);
            fc_Control.Name = "fc_Control";
            fc_Control.Size = new Size(323, 273);
            fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            pnlStatus.Controls.Add(lblProgress);
            pnlStatus.Controls.Add(progressBar);
            pnlStatus.Dock = DockStyle.Top;
            pnlStatus.Location = new Point(323, 39);
            pnlStatus.Margin = new Padding(4, 3, 4, 3);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new Size(961, 53);
            pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            lblProgress.AutoSize = true;
            lblProgress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblProgress.Location = new Point(6, 6);
            lblProgress.Margin = new Padding(4, 0, 4, 0);
            lblProgress.Name = "lblProgress";
            lblProgress.Size = new Size(128, 13);
            lblProgress.TabIndex = 4;
            lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            progressBar.Location = new Point(6, 27);
            progressBar.Margin = new Padding(4, 3, 4, 3);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(950, 21);
            progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            spcMessages.Dock = DockStyle.Fill;
            spcMessages.Location = new Point(323, 92);
            spcMessages.Margin = new Padding(4, 3, 4, 3);
            spcMessages.Name = "spcMessages";
            // 
            // spcMessages.Panel1
            // 
            spcMessages.Panel1.Controls.Add(batchFileMessageList);
            // 
            // spcMessages.Panel2
            // 
            spcMessages.Panel2.Controls.Add(spcModule);
            spcMessages.Size = new Size(961, 766);
            spcMessages.SplitterDistance = 274;
            spcMessages.SplitterWidth = 5;
            spcMessages.TabIndex = 7;
            // 
            // batchFileMessageList
            // 
            batchFileMessageList.Dock = DockStyle.Fill;
            batchFileMessageList.Location = new Point(0, 0);
            batchFileMessageList.Margin = new Padding(5, 3, 5, 3);
            batchFileMessageList.Name = "batchFileMessageList";
            batchFileMessageList.Size = new Size(274, 766);
            batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            spcModule.Dock = DockStyle.Fill;
            spcModule.Location = new Point(0, 0);
            spcModule.Margin = new Padding(4, 3, 4, 3);
            spcModule.Name = "spcModule";
            spcModule.Orientation = Orientation.Horizontal;
            // 
            // spcModule.Panel1
            // 
            spcModule.Panel1.Controls.Add(pnlModule);
            spcModule.Panel1.Controls.Add(toolStrip1);
            // 
            // spcModule.Panel2
            // 
            spcModule.Panel2.Controls.Add(pnlTools);
            spcModule.Size = new Size(682, 766);
            spcModule.SplitterDistance = 583;
            spcModule.SplitterWidth = 5;
            spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            pnlModule.Dock = DockStyle.Fill;
            pnlModule.Location = new Point(0, 39);
            pnlModule.Margin = new Padding(4, 3, 4, 3);
            pnlModule.Name = "pnlModule";
            pnlModule.Size = new Size(682, 544);
            pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tbSave, tbCancel, tlStatus, tbVerify, tbReports, toolStripSeparator4, tbTools });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(682, 39);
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
            pnlTools.Margin = new Padding(4, 3, 4, 3);
            pnlTools.Name = "pnlTools";
            pnlTools.Size = new Size(682, 178);
            pnlTools.TabIndex = 0;
            // 
            // fFileCreateCCRS
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1284, 858);
            Controls.Add(spcMessages);
            Controls.Add(pnlStatus);
            Controls.Add(pnlLeft);
            Controls.Add(tsEMT);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            MinimizeBox = false;
            Name = "fFileCreateCCRS";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "File Create - Submission MDS (CCRS)";
            tsEMT.ResumeLayout(false);
            tsEMT.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlSummary.ResumeLayout(false);
            pnlSettings.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            pnlStatus.PerformLayout();
            spcMessages.Panel1.ResumeLayout(false);
            spcMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spcMessages).EndInit();
            spcMessages.ResumeLayout(false);
            spcModule.Panel1.ResumeLayout(false);
            spcModule.Panel1.PerformLayout();
            spcModule.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spcModule).EndInit();
            spcModule.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
