/*
 * Runs the CJRR batch window: it loads hip and knee record batches, verifies every row, writes one
 * submission file per joint type and lets the user open flagged records for editing. The settings
 * control fc_Control holds two settings objects, BatchFileSettingsH and BatchFileSettingsK, and
 * the data control fc_Data holds the loaded batch and its counts; most methods read both. A batch
 * run first goes through LoadFileSettings, which builds BatchFileMessages, then ExecuteVerify, and
 * for F12 then ExecuteFile, which writes the files, runs the batch record commands, advances
 * sequence numbers and deletes batch locks. Messages found by verify feed batchFileMessageList,
 * and choosing one goes through LoadModule and LoadRecord. The H and K modules are shared between
 * batch verify and interactive editing, so Module always points at whichever one was selected
 * last.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

//Namespace
namespace LORLANIX.WinRecs
{
    public partial class fFileCreateInsertUpdateCJRR : Form
    {
        #region Fields

        /// <summary>
        /// One tool window of each kind is created in the constructor and docked in pnlTools. Each
        /// is then given a sub tool per module through CreateSubTool, so the H and K modules share
        /// the same seven windows.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        #endregion

        #region Consructors

        /// <summary>
        /// The order matters here: InitializeComponent must run before any designer control is
        /// touched, and CoreController must be assigned before the tool windows are added, because
        /// AddTool* reads its string resources and user.
        /// </summary>
        public fFileCreateInsertUpdateCJRR(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            // Set to true only in tsbWorkStandard_Click, just before the form closes.
            this.IsWorkStandard = false;

            // Stays null until LoadFileSettings succeeds, and goes back to null when the file
            // settings are reset.
            this.BatchFileMessages = null;

            this.CoreController = coreController;

            this.LoadBatchFileSettings = batchFileSettings;

            // Filled in Build, on Load, with one module for each of CurrentCJRRH and CurrentCJRRK.
            this.Modules = new Dictionary<eModuleID, IModule>();

            this.Module = null;

            // Each list holds the output lines of one file: the control header first, then one
            // line per record.
            this.FileContentsH = new List<string>();
            this.FileContentsK = new List<string>();

            // Become true once a ModuleSubToolWindow exists for that module; LoadModule and
            // CloseModules read them.
            this.IsModuleControlLoadedH = false;
            this.IsModuleControlLoadedK = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            // Replaces the caption set in the designer.
            this.Text = " WinRecs Tools - CJRR File Create - Insert/Update ";

            // Clear Record Locks shows for coders, or for users whose ClearRecordLock profile
            // element is exactly "1"; Re-set File Status shows only for coders.
            this.tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            this.tsbReset.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            // Stays disabled until a batch verify ends with at least one message.
            this.tsbWorkStandard.Enabled = false;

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

            // The record history menu item follows the AccessUpdateHistory profile flag, parsed as
            // a boolean.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // Hides menu items by edit access to the related modules. The block below then sets
            // several of these same items to hidden in every case, so the net result for them
            // doesn't depend on these checks.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Edit] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Edit] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Edit] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;

            //EVENT  subscriptions
            this.Load += new EventHandler(FormLoad_EventHandler);
            // KeyPreview is set in the designer, so this handler sees F7 to F12 and Escape before
            // the focused child control gets them.
            this.KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);

            this.tsbBatchVerify.Click += new EventHandler(tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new EventHandler(tsbFileCreate_Click);
            this.tsbBatchReport.Click += new EventHandler(tsbBatchReport_Click);
            this.tsbChkLock.Click += new EventHandler(tsbChkLock_Click);
            this.tsbClrLock.Click += new EventHandler(tsbClrLock_Click);
            this.tsbReset.Click += new EventHandler(tsbReset_Click);
            this.tsbWorkStandard.Click += new EventHandler(tsbWorkStandard_Click);

            this.tbSave.Click += new EventHandler(tbSave_Click);
            this.tbCancel.Click += new EventHandler(tbCancel_Click);
            this.tbVerify.Click += new EventHandler(tbVerify_Click);
            this.tbReports.Click += new EventHandler(tbReports_Click);

            this.tmuMessageList.Click += new EventHandler(tmuMessageList_Click);
            this.tmuVisitH.Click += new EventHandler(tmuVisitH_Click);
            this.tmuGrouper.Click += new EventHandler(tmuGrouper_Click);
            this.tmuFieldAuditHist.Click += new EventHandler(tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new EventHandler(tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new EventHandler(tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new EventHandler(tmuFileHist_Click);

            // Raised by the settings control when its settings are cleared; the handler returns
            // the form to its starting state.
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(fc_Control_FileSettingsReset);
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(batchFileMessageList_BatchFileMessageRecordSelect);

            // Each call builds one tool window and adds it to pnlTools; HideTools and the menu
            // handlers assume these fields are set.
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            // Module is still null at this point, so HideTools returns at its first check and
            // leaves the tool windows as they are.
            HideTools();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// True only when the form was closed through the Work in Standard Environment button.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Collects verify messages for the current batch. It is rebuilt for each successful
        /// LoadFileSettings, so messages from an earlier load are dropped.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        /// <summary>
        /// Supplies the user, profile, string resources and module factory that nearly every method
        /// here reads.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// The settings passed to the constructor, handed on to fc_Control in Build.
        /// </summary>
        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        /// <summary>
        /// Holds exactly the two modules made in Build, keyed by their module ID.
        /// </summary>
        private Dictionary<eModuleID, IModule> Modules { get; set; }

        /// <summary>
        /// The module that edit, verify, report and tool actions work on. SetModule, LoadModule,
        /// CloseModules and BatchVerify all change it as a side effect.
        /// </summary>
        private IModule Module { get; set; }

        private List<string> FileContentsH { get; set; }

        private List<string> FileContentsK { get; set; }

        /// <summary>
        /// True after the first ModuleSubToolWindow for that module is added to pnlModule.
        /// </summary>
        private Boolean IsModuleControlLoadedH { get; set; }

        private Boolean IsModuleControlLoadedK { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Called from the Load handler. Both modules are created with the FileCreateBatch owner
        /// and the user's role. Because Dictionary.Add throws on a duplicate key, Build must run
        /// only once per instance.
        /// </summary>
        private void Build()
        {
            this.Modules.Add(eModuleID.CurrentCJRRH, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentCJRRH));
            this.Modules.Add(eModuleID.CurrentCJRRK, this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentCJRRK));
            this.Module = null;
            // The settings control must be initialized before any batch action, since every action
            // reads BatchFileSettingsH and BatchFileSettingsK.
            this.fc_Control.Initialize(this.CoreController, this.LoadBatchFileSettings);
        }

        /// <summary>
        /// Points Module at the H or K module. Any other ID, including None from an unparsed AppID,
        /// leaves Module null.
        /// </summary>
        private void SetModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentCJRRH: this.Module = this.Modules[eModuleID.CurrentCJRRH]; break;
                case eModuleID.CurrentCJRRK: this.Module = this.Modules[eModuleID.CurrentCJRRK]; break;
                default: this.Module = null; break;
            }
        }

        /// <summary>
        /// Entry point for batch verify, used by the button, by Shift+F11 and by ExecuteFile. It
        /// returns true when the batch passed, or when the user chose to go on without reviewing.
        /// </summary>
        private bool ExecuteVerify(Boolean isCreate)
        {
            // The settings control's reverify check runs before the login check, so it happens
            // even when the method returns early.
            this.fc_Control.CheckCompleteReverify();

            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // When isCreate is true, ExecuteFile has just called LoadFileSettings(true), so it is
            // not called a second time. The disabled verify button works as a guard against
            // running twice, because Application.DoEvents in the progress update lets clicks
            // through while a run is going on.
            if (!this.tsbBatchVerify.Enabled || (!isCreate && !this.LoadFileSettings(isCreate)) || this.fc_Data.BatchDataSet == null)
            {
                return false;
            }

            this.tsbBatchVerify.Enabled = false;
            // BatchFileMessages must exist at this point. LoadFileSettings builds it, and this
            // statement is reached only after that has succeeded in this call or in ExecuteFile.
            this.BatchFileMessages.Clear();
            this.progressBar.Value = 0;
            // Progress counts run from 0 to CountVerify. UpdateProgressBarVerify clamps any index
            // past this maximum.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            Boolean result = this.BatchVerify(isCreate);
            this.tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Verifies each row of the first table of the loaded batch, then sorts the collected
        /// messages into one file outcome. The return value means go ahead (true) or stop and show
        /// the messages (false).
        /// </summary>
        private Boolean BatchVerify(Boolean isCreate)
        {
            int index = 0;

            foreach (DataRow dataRow in this.fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key string is turned back into a Guid on each row, so it must be in
                // Guid format.
                Guid batchKey = new Guid(this.fc_Data.BatchKey);

                // The row's AppID chooses the H or K module; SetModule then repoints the shared
                // Module field for this row.
                eModuleID eModuleID = cCommonMethods.ParseEnum<eModuleID>(dataRow["AppID"].ToString(), eModuleID.None);

                this.SetModule(eModuleID);

                // Marks the module as running in batch mode. LoadRecord sets this back to false
                // before interactive editing.
                this.Module.IsBatchVerify = true;

                // Starts from the row's stored IsValid and IsCustomValid states, each falling back
                // to Idle when it can't be parsed.
                cVerifyType verifyType = new cVerifyType(
                    cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsValid"].ToString(), eVerifyType.Idle),
                    cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsCustomValid"].ToString(), eVerifyType.Idle));

                // The H settings go to every row, knee rows included, and all messages gather in
                // the one BatchFileMessages.
                cBatchVerify.Execute(batchKey, verifyType, this.fc_Control.BatchFileSettingsH, this.BatchFileMessages, this.Module, cCommonMethods.ParseLong(dataRow["RecordID"].ToString()));

                this.UpdateProgressBarVerify(++index);
            }

            // Recounts valid records after the run; ValidRecordCount and its H and K forms read
            // these counts.
            this.fc_Data.SetBatchValidCount();

            eVerifyFile eVerifyFile = eVerifyFile.Pass;

            // For coders, any system or EMT message other than None gives the LORLANIXCoder
            // outcome, whatever its severity.
            if (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    eVerifyFile = eVerifyFile.LORLANIXCoder;
                }
            }
            else
            {
                // For other users a warning is checked before errors. For example, a system
                // Warning together with an EMT_Error gives Warn, not Error. Other mixes of message
                // types leave the outcome at Pass.
                if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                {
                    eVerifyFile = eVerifyFile.Warn;
                }
                else
                {
                    if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                    {
                        eVerifyFile = eVerifyFile.Error;
                    }
                }
            }

            // When creating a file, answering NO to the review question returns true, so
            // ExecuteFile goes on and writes the file. Any other answer falls through to the
            // message display and returns false.
            if (isCreate)
            {
                if (eVerifyFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (eVerifyFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (eVerifyFile == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // A clean pass always returns true without touching the message list.
            if (eVerifyFile == eVerifyFile.Pass)
            {
                return true;
            }
            else
            {
                // Fills the message list so the user can pick records to fix. Work in Standard
                // Environment becomes available only if there is at least one message.
                this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
                this.batchFileMessageList.Build(CoreController, this.BatchFileMessages);
                this.tsbWorkStandard.Enabled = this.BatchFileMessages.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// F12 and Create File handler. Every check in the guard line runs in order and stops at
        /// the first failure: both buttons enabled, settings loaded for create, verify passed or
        /// the user declined review, and at least one valid H or K record.
        /// </summary>
        private Boolean ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            if (!this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled || !this.LoadFileSettings(true) || !this.ExecuteVerify(true) || !this.ValidRecordCount()) { return false; }

            // Both buttons stay disabled after a successful create. They are enabled again only by
            // fc_Control_FileSettingsReset.
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            String headerPath = "";
            String bodyPath = "";
            // Both the hip and knee files go to the folder set in the H settings.
            String fileFolderPath = fc_Control.BatchFileSettingsH.FileFolder;

            // Each joint type is written only if it has valid records. Otherwise an information
            // message says that file was skipped and its path stays an empty string, which is
            // passed on to DisplayCreatedFiles.
            if (this.ValidRecordCountH())
            {
                // Name slot 0 of each settings object is set from year, period, institution, care
                // type and sequence number before the path is built from it.
                this.fc_Control.BatchFileSettingsH.SetFileName(0, cGetFileNameCIHI_CJRR.Execute(this.fc_Control.BatchFileSettingsH.BatchYear, this.fc_Control.BatchFileSettingsH.BatchPeriod, fc_Control.BatchFileSettingsH.InstitutionDisplay, this.fc_Control.BatchFileSettingsH.CareType, fc_Control.BatchFileSettingsH.SequenceNumber));
                headerPath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettingsH.GetFileName(0);
                this.CreateFileCIHIH(headerPath);
            }


            if (this.ValidRecordCountK())
            {
                this.fc_Control.BatchFileSettingsK.SetFileName(0, cGetFileNameCIHI_CJRR.Execute(this.fc_Control.BatchFileSettingsK.BatchYear, this.fc_Control.BatchFileSettingsK.BatchPeriod, fc_Control.BatchFileSettingsK.InstitutionDisplay, this.fc_Control.BatchFileSettingsK.CareType, fc_Control.BatchFileSettingsK.SequenceNumber));
                bodyPath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettingsK.GetFileName(0);
                this.CreateFileCIHIK(bodyPath);
            }

            // Runs the record commands built by fc_Data after both files are written. If one of
            // the writes throws, these statements don't run.
            ICommands commands = fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // Sequence numbers and batch locks change for both H and K, even when only one file
            // was written.
            this.fc_Control.BatchFileSettingsH.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettingsK.UpdateSequenceNumber();
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.CJRRH, this.fc_Control.BatchFileSettingsH.CareType, this.fc_Control.BatchFileSettingsH.InstitutionSystem, this.fc_Control.BatchFileSettingsH.DateFrom, this.fc_Control.BatchFileSettingsH.DateTo);
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.CJRRK, this.fc_Control.BatchFileSettingsK.CareType, this.fc_Control.BatchFileSettingsK.InstitutionSystem, this.fc_Control.BatchFileSettingsK.DateFrom, this.fc_Control.BatchFileSettingsK.DateTo);

            this.fc_Data.DisplayCreatedFiles(fileFolderPath, headerPath, bodyPath);

            return true;
        }

        /// <summary>
        /// Syncs the settings control, then sets up the batch key that BatchVerify later reads. It
        /// is used alone by the lock, reset and report actions, which need settings but no loaded
        /// batch.
        /// </summary>
        private Boolean SetFileSettings(Boolean isCreate)
        {
            if (!this.fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            this.fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Runs settings sync, the warning checks and then the error checks. It then loads the
        /// batch, or syncs it when a batch is already loaded. The eLoadFile results Fail and No
        /// both stop here, and any other result goes on.
        /// </summary>
        private Boolean LoadFileSettings(Boolean isCreate)
        {
            if (!this.SetFileSettings(isCreate) || !this.CheckFileSettingsWarn() || !this.CheckFileSettingsError())
            {
                return false;
            }

            if (this.fc_Data.BatchLoaded)
            {
                switch (this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettingsH, this.fc_Control.BatchFileSettingsK))
                {
                    case eLoadFile.Fail: return false;
                    case eLoadFile.No: return false;
                }
            }
            else
            {
                switch (this.fc_Data.LoadBatchData(this.CoreController, this.fc_Control.BatchFileSettingsH, this.fc_Control.BatchFileSettingsK))
                {
                    case eLoadFile.Fail: return false;
                    case eLoadFile.No: return false;
                }
            }

            // Messages are built from the H settings, which replaces any earlier collection.
            this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettingsH);

            return true;
        }

        /// <summary>
        /// Checks that run on every load, all against the H settings: module access, preferred
        /// folder, batch year, batch locks and record locks.
        /// </summary>
        private Boolean CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            // Its result is not read, so it doesn't stop the load.
            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettingsH.BatchYear))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.CJRRH, this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.CJRRH, this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs only before the first batch load; once fc_Data reports BatchLoaded it returns true
        /// right away, so these prompts are not repeated.
        /// </summary>
        private Boolean CheckFileSettingsWarn()
        {
            if (this.fc_Data.BatchLoaded)
            {
                return true;
            }

            if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettingsH))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops file creation only when both counts are zero. For example, 0 hip and 4 knee valid
        /// records lets creation go on, and ValidRecordCountH then reports that no hip file is
        /// written.
        /// </summary>
        private Boolean ValidRecordCount()
        {
            if (this.fc_Data.CountValidH == 0 && this.fc_Data.CountValidK == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records for either joint type to submit within the selected criteria");
                return false;
            }

            return true;
        }

        private Boolean ValidRecordCountH()
        {
            if (this.fc_Data.CountValidH == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid hip joint records to submit within the selected criteria. No hip file will be created");
                return false;
            }

            return true;
        }

        private Boolean ValidRecordCountK()
        {
            if (this.fc_Data.CountValidK == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid knee joint records to submit within the selected criteria. No knee file will be created");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the hip file. The parameter receives the full file path, not a folder. When
        /// GetBatchFileContentH returns null, no file is written and the method still returns true.
        /// </summary>
        private Boolean CreateFileCIHIH(string fileFolderPath)
        {
            this.FileContentsH.Clear();

            DataSet dataSet = this.fc_Data.GetBatchFileContentH();

            if (dataSet != null)
            {
                using (dataSet)
                {
                    int count = dataSet.Tables[0].Rows.Count;
                    // The row count is stored on fc_Data and is also the record count written into
                    // the control header.
                    this.fc_Data.BatchRecordCountH = count;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = count;
                    int index = 0;

                    // The control header is the first line. The batch period is padded to two
                    // digits, so "3" becomes "03" and "11" stays "11". The fourth argument is "2"
                    // here and "1" in the knee file. For example, 25 rows give a header with count
                    // 25 followed by 25 record lines, 26 lines in all.
                    this.FileContentsH.Add(cGetControlHeaderCIHI_CJRR.Execute(this.fc_Control.BatchFileSettingsH.InstitutionDisplay,
                                                                        this.fc_Control.BatchFileSettingsH.BatchYear,
                                                                        this.fc_Control.BatchFileSettingsH.BatchPeriod.PadLeft(2, '0'),
                                                                        "2",
                                                                        this.fc_Control.BatchFileSettingsH.SequenceNumber,
                                                                        count.ToString()));

                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        Int64 recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());


                        this.CheckBatchRecordLineH(recordID, dataRow);
                        this.UpdateProgressBarCreate(++index);
                    }
                }

                // This write happens after the using block has disposed the DataSet; by then all
                // the content is held as strings in FileContentsH.
                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsH);
            }

            return true;
        }

        /// <summary>
        /// Knee counterpart of CreateFileCIHIH, with the same flow; it uses the K settings,
        /// FileContentsK and GetBatchFileContentK.
        /// </summary>
        private Boolean CreateFileCIHIK(string fileFolderPath)
        {
            this.FileContentsK.Clear();

            DataSet dataSet = this.fc_Data.GetBatchFileContentK();

            if (dataSet != null)
            {
                using (dataSet)
                {
                    int count = dataSet.Tables[0].Rows.Count;
                    this.fc_Data.BatchRecordCountK = count;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = count;
                    int index = 0;

                    this.FileContentsK.Add(cGetControlHeaderCIHI_CJRR.Execute(this.fc_Control.BatchFileSettingsK.InstitutionDisplay,
                                                                        this.fc_Control.BatchFileSettingsK.BatchYear,
                                                                        this.fc_Control.BatchFileSettingsK.BatchPeriod.PadLeft(2, '0'),
                                                                        "1",
                                                                        this.fc_Control.BatchFileSettingsK.SequenceNumber,
                                                                        count.ToString()));

                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        Int64 recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());

                        this.CheckBatchRecordLineK(recordID, dataRow);
                        this.UpdateProgressBarCreate(++index);
                    }
                }

                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsK);
            }

            return true;
        }

        /// <summary>
        /// Turns one hip row into one file line by joining six columns in a fixed order with no
        /// separator. A DBNull column adds an empty string, and a null row adds no line.
        /// </summary>
        private void CheckBatchRecordLineH(Int64 recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(content["AbstractElements"].ToString());
            stringBuilder.Append(content["FemoralCElements"].ToString());
            stringBuilder.Append(content["FemoralHElements"].ToString());
            stringBuilder.Append(content["AcetabularCElements"].ToString());
            stringBuilder.Append(content["AcetabularIElements"].ToString());
            stringBuilder.Append(content["CementElements"].ToString());

            this.FileContentsH.Add(stringBuilder.ToString());
        }

        /// <summary>
        /// Knee form of the line builder. It keeps the same first and last columns, with four knee
        /// columns between them in a fixed order.
        /// </summary>
        private void CheckBatchRecordLineK(Int64 recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(content["AbstractElements"].ToString());
            stringBuilder.Append(content["FemoralElements"].ToString());
            stringBuilder.Append(content["TibialCElements"].ToString());
            stringBuilder.Append(content["TibialIElements"].ToString());
            stringBuilder.Append(content["PatellarElements"].ToString());
            stringBuilder.Append(content["CementElements"].ToString());

            this.FileContentsK.Add(stringBuilder.ToString());
        }

        /// <summary>
        /// Clamps the index to the bar's maximum before setting Value, because ProgressBar throws
        /// when Value is above Maximum. For example, with Maximum 10 an index of 12 shows as 10.
        /// The label text also reports fc_Data.CountSkip.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
            this.progressBar.Value = progress;

            // Pumps the message loop so the label and bar repaint inside the long loop. Because of
            // it, other UI events can also run mid-loop.
            Application.DoEvents();
        }

        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            // During creation the label reports the invalid H and K records added together.
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalidH + this.fc_Data.CountInvalidK);
            this.progressBar.Value = progress;

            Application.DoEvents();
        }

        #endregion

        #region Sub Rooutines

        /// <summary>
        /// Hides every module window in pnlModule but leaves other control types as they are.
        /// </summary>
        private void HideModules()
        {
            foreach (Control control in this.pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow)
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows only the first window whose module ID matches; the others stay hidden.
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
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the matching window's control and then its input field, and stops at the first
        /// match.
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
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The first selection of a module creates its tool sub tools and falls through to add a
        /// new ModuleSubToolWindow. Later selections only show the existing window, activate the
        /// tools and return. This keeps at most one window per module, as long as the loaded flags
        /// are accurate.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentCJRRH:
                    this.SetModule(eModuleID.CurrentCJRRH);

                    if (this.IsModuleControlLoadedH)
                    {
                        this.ShowModule(eModuleID.CurrentCJRRH);
                        this.ActivateTools();
                        return;
                    }
                    else
                    {
                        // CreateTools reads Module, so SetModule must run before it.
                        this.CreateTools();
                        this.IsModuleControlLoadedH = true;
                    }

                    break;

                case eModuleID.CurrentCJRRK:
                    this.SetModule(eModuleID.CurrentCJRRK);

                    if (this.IsModuleControlLoadedK)
                    {
                        this.ShowModule(eModuleID.CurrentCJRRK);
                        this.ActivateTools();
                        return;
                    }
                    else
                    {
                        this.CreateTools();
                        this.IsModuleControlLoadedK = true;
                    }

                    break;
            }

            // Reached on first load of H or K, and also for any other ID; for other IDs Module
            // keeps its earlier value.
            this.HideModules();

            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();

            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
            // The window text and content come from the module that SetModule just selected.
            moduleSubToolWindow.Fill(this.CoreController, this.Module);

            this.pnlModule.Controls.Add(moduleSubToolWindow);
        }

        /// <summary>
        /// Closes each module that got a window. As a side effect Module is left pointing at the
        /// last module closed.
        /// </summary>
        private void CloseModules()
        {
            if (this.IsModuleControlLoadedH)
            {
                this.SetModule(eModuleID.CurrentCJRRH);
                this.Module.Close();
            }
            if (this.IsModuleControlLoadedK)
            {
                this.SetModule(eModuleID.CurrentCJRRK);
                this.Module.Close();
            }
        }

        /// <summary>
        /// Loads a record chosen from the message list into the current module. It then puts the
        /// record in edit, reruns system verify and moves the cursor to the field and occurrence
        /// the message named. A failed load stops the method before anything changes state.
        /// </summary>
        private void LoadRecord(Int64 recordKey, string fieldKey, int occurrence)
        {
            if (this.Module == null)
            {
                return;
            }

            // The module may still be flagged from BatchVerify, since the same module object is
            // shared with batch mode.
            this.Module.IsBatchVerify = false;

            if (!cRecordLoad.Execute(this.Module, recordKey))
            {
                return;
            }

            this.DoEditRecord();
            this.DoVerifyRecord();
            this.FocusModule(this.Module.ModuleElement.ModuleID);

            // A field key not in the module gives no move, since the navigation is guarded by the
            // null check.
            IField field = this.Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// Does nothing when there is no module, no record loaded (Idle) or the record is already
        /// in Edit; messages from the edit step are skipped.
        /// </summary>
        private void DoEditRecord()
        {
            if (this.Module == null || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }

            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Closes old messages and runs system verify first. An Error from the system or EMT
        /// library shows the required fields prompt and stops. Otherwise the modal splash runs with
        /// the module, and the record is put back into edit.
        /// </summary>
        private void DoSaveRecord()
        {
            if (this.Module == null || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            DateTime startTime = DateTime.Now;

            this.Module.Messages.Close();
            IVerifyType iSystemVerifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, eEditLibrary.System, true);
            DateTime endTime = DateTime.Now;
            var timeElapse = endTime.Subtract(startTime);

            if (iSystemVerifyType.VerifyTypeSystem == eVerifyType.Error || iSystemVerifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            startTime = DateTime.Now;

            fSplash fSplash = new fSplash(this.Module);
            fSplash.ShowDialog();

            endTime = DateTime.Now;
            timeElapse = endTime.Subtract(startTime);

            this.DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (this.Module == null || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(this.Module);
        }

        /// <summary>
        /// The result of the verify is not read here; its messages go into the module's message
        /// list.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (this.Module == null || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            this.Module.Messages.Close();
            IVerifyType iSystemVerifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, eEditLibrary.System, true);
        }

        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }

        /// <summary>
        /// Batch report for Shift+F10 and the report button. It needs only synced settings, not a
        /// loaded batch, and reports on the H settings' institution.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(this.CoreController,
                null,
                this.fc_Control.BatchFileSettingsH.InstitutionSystem,
                cGetReportParameter.Execute(this.fc_Control.BatchFileSettingsH, "Y", "N"),
                "File",
                null);
        }

        /// <summary>
        /// Hides all seven tool windows, but only once a module is selected; menu handlers call it
        /// before showing one window.
        /// </summary>
        private void HideTools()
        {
            if (this.Module == null)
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
        /// Registers the current module with each tool window. If none of the windows is visible
        /// afterwards, the message list is shown by default.
        /// </summary>
        private void CreateTools()
        {
            if (this.Module == null)
            {
                return;
            }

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
        /// Switches each tool window to the current module's sub tool when moving back to a module
        /// that was loaded before.
        /// </summary>
        private void ActivateTools()
        {
            if (this.Module == null)
            {
                return;
            }

            this.messageToolWindow.ActivateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
        }

        /// <summary>
        /// The message list is the only tool window whose event is wired here: picking a message
        /// field moves the cursor through messageToolWindow_MessageFieldSelected.
        /// </summary>
        private void AddToolMessages()
        {
            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(messageToolWindow_MessageFieldSelected);
            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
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
        #endregion

        #region Event Handlers

        /// <summary>
        /// Restores the stored screen settings, with 100 and 100 passed as arguments, before
        /// building the modules, so modules exist only after the form is shown.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
            this.Build();
        }

        /// <summary>
        /// Escape closes; F7 saves; F8 cancels. F10 opens the batch report with Shift and the
        /// record report without it. F11 runs batch verify with Shift and record verify without it.
        /// F12 creates the file.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else
        if (e.KeyCode == Keys.F7)
            {
                this.DoSaveRecord();
            }
            else
            if (e.KeyCode == Keys.F8)
            {
                this.DoCancelRecord();
            }
            else
            if (e.KeyCode == Keys.F10)
            {
                if (e.Shift)
                {
                    this.DoReportBatch();
                }
                else
                {
                    this.DoReportRecord();
                }
            }
            else
            if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                {
                    // Shift+F11 runs batch verify without create, so the settings are loaded again
                    // inside ExecuteVerify.
                    this.ExecuteVerify(false);
                }
                else
                {
                    this.DoVerifyRecord();
                }
            }
            else
            if (e.KeyCode == Keys.F12)
            {
                this.ExecuteFile();
            }
        }

        /// <summary>
        /// Asks for confirmation only while the H settings are Loaded; answering NO cancels the
        /// close. The Work in Standard path changes the status first, so it closes without this
        /// prompt.
        /// </summary>
        private void FormClosing_EventHandler(Object sender, FormClosingEventArgs e)
        {
            if (this.fc_Control.BatchFileSettingsH.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Clears batch data and closes the modules before saving the window layout.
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
        /// Lock reporting needs only synced settings and uses the H institution and date range.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettingsH.InstitutionSystem, this.fc_Control.BatchFileSettingsH.DateFrom, this.fc_Control.BatchFileSettingsH.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettingsH.InstitutionSystem, this.fc_Control.BatchFileSettingsH.DateFrom, this.fc_Control.BatchFileSettingsH.DateTo);
        }

        /// <summary>
        /// Only coders see this button. It resets only when the check call returns true, then shows
        /// a completion message.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            if (cCheckReSetCIHI_CJRR_FC.Execute(this.fc_Control.BatchFileSettingsH.InstitutionSystem, this.fc_Control.BatchFileSettingsH.DateFrom, this.fc_Control.BatchFileSettingsH.DateTo))
            {
                cReSetCIHI_CJRR_FC.Execute(this.fc_Control.BatchFileSettingsH.InstitutionSystem, this.fc_Control.BatchFileSettingsH.InstitutionDisplay, this.fc_Control.BatchFileSettingsH.BatchYear, this.fc_Control.BatchFileSettingsH.BatchPeriod, this.fc_Control.BatchFileSettingsH.DateFrom, this.fc_Control.BatchFileSettingsH.DateTo);
                cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        /// <summary>
        /// Acts only when settings are loaded and the verify left messages. On Yes, both settings
        /// objects are marked WorkStandard before Close, so FormClosing doesn't ask again.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (this.fc_Control.BatchFileSettingsH.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null && this.BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    this.IsWorkStandard = true;
                    this.fc_Control.BatchFileSettingsH.SettingStatus = eFileSettingStatus.WorkStandard;
                    this.fc_Control.BatchFileSettingsK.SettingStatus = eFileSettingStatus.WorkStandard;
                    this.Close();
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
        /// Every tool menu handler needs a selected module; otherwise the click does nothing.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            // The menu handlers below show the tool's sub tool for the current module before
            // making its window visible.
            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (this.Module == null)
            {
                return;
            }

            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Puts the form back to its starting state: both batch buttons enabled, data and messages
        /// cleared, modules closed. The next run must load settings again to rebuild
        /// BatchFileMessages.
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
        /// Opens the record behind a batch message, loading the matching module window first. Focus
        /// then goes to the first control in pnlModule, which may not be the window for this
        /// module.
        /// </summary>
        void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, Int64 recordID, string fieldKey, int occurrence)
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

            // focus is not the same as select
            if (this.pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }

        /// <summary>
        /// Moves to the field and occurrence named by the chosen message. Nothing happens with no
        /// module, a null message field or a field key the module doesn't have.
        /// </summary>
        void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (this.Module == null || messageField == null)
            {
                return;
            }

            IField field = this.Module.Fields[messageField.FieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        #endregion
    }
}
