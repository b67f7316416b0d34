/*
 * Runs a batch file-create window for the three VALREFEN module types. It loads and checks the
 * batch settings held by fc_Control, verifies each batch record through its module, and writes a
 * control header plus one line per record to a file in the chosen folder. Verify results collect
 * in BatchFileMessages, which batchFileMessageList shows; picking a message loads that record into
 * a ModuleSubToolWindow in pnlModule, with the tool windows in pnlTools following the current
 * Module. Build must run on Load before any verify or create, because it makes the modules and
 * initializes fc_Control. File create reloads settings, verifies, checks counts, writes the file,
 * then runs the record commands and advances the sequence number and batch period.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ModuleManagement;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateVALREFEN : Form
    {
        /// <summary>
        /// Tool windows for the bottom pane, one for each Tools menu item that has a click handler.
        /// Each is created and added to pnlTools in the constructor, and later receives the current
        /// Module through CreateSubTool, ActivateSubTool or ShowSubTool.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// Starts with no modules, no current Module, no messages and no loaded module windows; the
        /// modules themselves are made later by Build on Load, not here. Menu text and visibility
        /// are then set from the user, the profile and module access, the handlers are wired, and
        /// the tool windows are built.
        /// </summary>
        public fFileCreateVALREFEN(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            IsWorkStandard = false;
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            Modules = new Dictionary<eModuleID, IModule>();
            Module = null;
            FileContentsCIHI = new List<string>();
            IsModuleControlLoadedA = false;
            IsModuleControlLoadedD = false;
            IsModuleControlLoadedF = false;

            IStringResource sr = coreController.CoreControlDetail.StringResource;

            this.Text = " WinRecs Tools - VALREFEN File Create - Submission ";

            // The clear-lock button shows for a LORLANIXCoder user, or when the ClearRecordLock
            // profile element is exactly the string "1"; any other value hides it for other users.
            tsbClrLock.Visible = (CoreController.CoreControlDetail.User.IsLORLANIXCoder
                || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1");
            // Resetting the file status is offered only to LORLANIXCoder users.
            tsbReset.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            // Stays disabled until a batch verify finds at least one message, where BatchVerify
            // enables it.
            tsbWorkStandard.Enabled = false;

            tlStatus.Visible = false;

            // Menu captions come from the string resource, replacing the designer text.
            tmuMessageList.Text = sr[eStringResourceMenus.ViewMessageList];
            tmuChartInfo.Text = sr[eStringResourceMenus.ViewChartList];
            tmuVisitH.Text = sr[eStringResourceMenus.ViewVisitHistory];
            tmuAssessLinks.Text = sr[eStringResourceMenus.ViewAssessLink];
            tmuVolumeList.Text = sr[eStringResourceMenus.ViewVolumeList];
            tmuRequestHist.Text = sr[eStringResourceMenus.ViewRequestHistory];
            tmuDefHist.Text = sr[eStringResourceMenus.ViewDeficiencyHistory];
            tmuChartDef.Text = sr[eStringResourceMenus.ViewChartDeficiency];
            tmuGrouper.Text = sr[eStringResourceMenus.ViewGrouper];
            tmuZENVAFENRegister.Text = sr[eStringResourceMenus.ViewCancerRegistion];
            tmuChartAct.Text = sr[eStringResourceMenus.ViewChartActivity];
            tmuFieldAuditHist.Text = sr[eStringResourceMenus.ViewFieldAudit];
            tmuRecordHist.Text = sr[eStringResourceMenus.ViewRecordHistory];
            tmuInterfaceHist.Text = sr[eStringResourceMenus.ViewInterchangeHistory];
            tmuFileHist.Text = sr[eStringResourceMenus.ViewFileCreateHistory];
            tmuFieldDef.Text = sr[eStringResourceMenus.ViewFieldDefinition];

            // Record Update History shows only when the AccessUpdateHistory profile element parses
            // as true.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // No Read access to IP hides Chart Activity; no Read access to ChartDeficiency hides
            // both deficiency items; no Read access to ReleaseInformation hides Request History
            // and Chart Deficiency.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.IP][eOperation.Read] == eOperationAccess.No)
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

            // These items are hidden for every user; none of them gets a click handler in this
            // form.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Load runs Build, KeyDown gives the function-key shortcuts, and FormClosing can
            // cancel the close while settings are loaded.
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

            // fc_Control raising FileSettingsReset returns this form to its starting state; a
            // message picked in batchFileMessageList opens its record in the module pane.
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;

            // The tool windows must exist before HideTools or any menu handler touches them, so
            // these calls come after the handler wiring and before HideTools.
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
        /// Set to true only by tsbWorkStandard_Click just before the form closes; the code that
        /// opened the form can read it afterwards.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Null until LoadFileSettings succeeds, which creates it for the current settings;
        /// fc_Control_FileSettingsReset sets it back to null.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        /// <summary>
        /// Holds the three modules made by Build, keyed by module ID; Module points at one of them
        /// or is null.
        /// </summary>
        private Dictionary<eModuleID, IModule> Modules { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// Lines of the output file in order, rebuilt from empty by CreateFileCIHI and
        /// CreateFileClose before each write.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        /// <summary>
        /// Whether a ModuleSubToolWindow has been made for Interim (A), Disch (D) and Admit (F);
        /// LoadModule sets them, and CloseModules closes only the modules marked here.
        /// </summary>
        private bool IsModuleControlLoadedA { get; set; }
        private bool IsModuleControlLoadedD { get; set; }
        private bool IsModuleControlLoadedF { get; set; }


        /// <summary>
        /// Makes one module per VALREFEN type for the user's role, owned by FileCreateBatch.
        /// Dictionary.Add throws on a repeated key, so this may run only once per form, which the
        /// Load event gives.
        /// </summary>
        private void Build()
        {
            Modules.Add(eModuleID.CurrentVALREFEN_Interim, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentVALREFEN_Interim));
            Modules.Add(eModuleID.CurrentVALREFEN_Disch, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentVALREFEN_Disch));
            Modules.Add(eModuleID.CurrentVALREFEN_Admit, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentVALREFEN_Admit));
            Module = null;

            // fc_Control receives the settings that were passed to the constructor.
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Points Module at the stored module for one of the three IDs. Any other ID, including
        /// None when an AppID does not parse, leaves Module null.
        /// </summary>
        private void SetModule(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentVALREFEN_Interim) { Module = Modules[eModuleID.CurrentVALREFEN_Interim]; }
            else if (moduleID == eModuleID.CurrentVALREFEN_Disch) { Module = Modules[eModuleID.CurrentVALREFEN_Disch]; }
            else if (moduleID == eModuleID.CurrentVALREFEN_Admit) { Module = Modules[eModuleID.CurrentVALREFEN_Admit]; }
            else { Module = null; }
        }

        /// <summary>
        /// Runs a batch verify and returns true when the batch may go ahead. A plain verify loads
        /// the settings itself; on the create path ExecuteFile has already called
        /// LoadFileSettings(true), so the short-circuit skips a second load. It stops early when
        /// the login check fails, when a verify is already running, or when no batch data set is
        /// loaded.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            fc_Control.CheckCompleteReverify();
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled
                || (!isCreate && !LoadFileSettings(isCreate))
                || fc_Data.BatchDataSetSC == null) { return false; }

            // Disabling the button doubles as a busy flag: Application.DoEvents in the progress
            // updates can let a key press or click start another verify, and the Enabled check
            // above turns it away.
            tsbBatchVerify.Enabled = false;
            // Messages from an earlier run are dropped so the batch status below reflects only
            // this run.
            BatchFileMessages.Clear();
            progressBar.Value = 0;
            // The bar runs to CountVerify; the progress updates cap any count above this.
            progressBar.Maximum = fc_Data.CountVerify;

            bool result = BatchVerify(isCreate);

            // Re-enabled whatever the result, so a failed or stopped verify can be run again.
            tsbBatchVerify.Enabled = true;

            return result;
        }

        /// <summary>
        /// Verifies each row of the batch data set through the module named by its AppID column,
        /// then checks parent assessments, sets one batch status and decides whether to stop and
        /// show messages. Returns true when the caller may continue: on status Pass, or, when
        /// creating, after the user declines to review.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int recordCount = 0;

            bool isParentNotSubmitted;
            bool isParentNotValid;
            eVerifyFile batchStatus;

            foreach (DataRow row in fc_Data.BatchDataSetSC.Tables[0].Rows)
            {
                Guid batchKey = new Guid(fc_Data.BatchKey);
                eModuleID moduleID = cCommonMethods.ParseEnum(row["AppID"].ToString(), eModuleID.None);
                SetModule(moduleID);
                Module.IsBatchVerify = true;
                // The row's IsValid and IsCustomValid columns give the earlier verify types, each
                // falling back to Idle when it does not parse.
                cVerifyType verifyTypeCustom = new cVerifyType(cCommonMethods.ParseEnum(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                // Each record is verified with the current batch settings, and its messages are
                // added to BatchFileMessages.
                cBatchVerify.Execute(batchKey, verifyTypeCustom,
                    fc_Control.BatchFileSettings, BatchFileMessages, Module,
                     cCommonMethods.ParseLong(row["RecordID"].ToString()));
                UpdateProgressBarVerify(++recordCount);
            }

            //check if there are rows with no corresponding parent assessment in the batch
            isParentNotSubmitted = false;
            isParentNotValid = false;
            // Both parent queries use the institution system and date range from the settings; a
            // null data set or one with no rows counts as no problem found.
            using (DataSet ds = cCheckParentFile_VALREFEN.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are assessments in this batch with the corresponding assessment not submitted (this error prevents these assessements from being sent)");
                    isParentNotSubmitted = true;
                }
            }
            using (DataSet ds = cCheckParentValid_VALREFEN.Execute(fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are assessments in this batch with the corresponding assessment not valid (this error prevents these assessements from being sent)");
                    isParentNotValid = true;
                    // Every record returned with an invalid parent gets its flag updated through
                    // cUpdateValidFlagE_VALREFEN.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        cUpdateValidFlagE_VALREFEN.Execute(cCommonMethods.ParseLong(row["RecordID"].ToString()));
                    }
                }
            }
            // Runs after the flag updates above, so the valid count takes them in.
            fc_Data.SetBatchValidCount();

            // The order of these tests matters. A coder gets the LORLANIXCoder status for any
            // system or EMT message, even a warning. Warn applies only when there is no parent
            // problem and the major message type itself is a warning, so a batch whose major type
            // is an error falls through to Error. If no branch matches, the status stays Pass.
            batchStatus = eVerifyFile.Pass;
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder
                && (isParentNotSubmitted || isParentNotValid
                || BatchFileMessages.MajorMessageTypeSystem != eMessageType.None
                || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
            {
                batchStatus = eVerifyFile.LORLANIXCoder;
            }
            else if (!isParentNotSubmitted && !isParentNotValid
                && (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning
                || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning))
            {
                batchStatus = eVerifyFile.Warn;
            }
            else if (isParentNotSubmitted || isParentNotValid
                || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error
                || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Exception
                || BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error
                || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
            {
                batchStatus = eVerifyFile.Error;
            }

            // Only file create asks. Answering No returns true and lets ExecuteFile write the
            // file; Yes falls through to show the messages and return false, which stops the
            // create.
            if (isCreate)
            {
                if (batchStatus == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question,
                        "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (batchStatus == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question,
                        "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (batchStatus == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question,
                        "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // Pass needs no review. Any other status, on a plain verify or after a Yes, fills the
            // message list and returns false.
            if (batchStatus == eVerifyFile.Pass) { return true; }

            lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Work in Standard Environment becomes available only when there is at least one
            // message to work from.
            tsbWorkStandard.Enabled = (BatchFileMessages.Count > 0);

            return false;
        }

        /// <summary>
        /// Checks run in order: login, both buttons enabled, settings reloaded for create, batch
        /// verify, then record counts. Any failure returns false before a file is written.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbFileCreate.Enabled || !tsbBatchVerify.Enabled
                || !LoadFileSettings(true) || !ExecuteVerify(true) || !ValidRecordCount()) { return false; }

            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            // File name slot 0 is built from clinic year, batch year, batch period, institution
            // display and sequence number; the path joins the folder and that name with a
            // backslash.
            string dir = fc_Control.BatchFileSettings.FileFolder;
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_VALREFEN.Execute(fc_Control.BatchFileSettings.ClinicYear,
                fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay,
                fc_Control.BatchFileSettings.SequenceNumber));
            string file = dir + "\\" + fc_Control.BatchFileSettings.GetFileName(0);

            // When no content data set comes back, nothing is written and both buttons are turned
            // back on so the user can try again.
            if (!CreateFileCIHI(file))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }
            // The record commands run only after CreateFileCIHI returns true, and are executed
            // together through the data access layer.
            ICommands cmds = fc_Data.BatchRecordCommands();

            cDataAccess.GetInstance().ExecuteStatements(cmds);

            // After each created file the sequence number and batch period advance, and the batch
            // lock for this user, VALREFEN, care type, institution and date range is removed.
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.VALREFEN, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);

            fc_Data.DisplayCreatedFiles(dir, file);

            // On success both buttons stay disabled until fc_Control raises FileSettingsReset.
            return true;
        }

        /// <summary>
        /// Syncs the settings from fc_Control, then sets up the batch key in fc_Data; when the sync
        /// fails the key is left as it was and false is returned.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            if (!fc_Control.SyncSettings(isCreate)) { return false; }
            fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Settings sync, warning checks and error checks run in that order, and the first failure
        /// ends the load. A batch that is already loaded is synced to the current settings;
        /// otherwise it is loaded fresh.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError()) { return false; }

            eLoadFile result;
            if (fc_Data.BatchLoaded)
            {
                result = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                result = fc_Data.LoadBatchData(CoreController, fc_Control.BatchFileSettings);
            }
            switch (result)
            {
                case eLoadFile.Fail:
                    return false;
                case eLoadFile.No:
                    return false;
                // A closing result writes a header-only file and still returns false, so neither
                // verify nor create follows.
                case eLoadFile.CloseFile:
                    CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
                default:
                    // Any other result starts a fresh message collection for these settings.
                    BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
                    return true;
            }
        }

        /// <summary>
        /// Returns false at the first failed check: module access, preferred folder, clinic year,
        /// the facility file when IsFileCreate is set, then batch locks for this user and batch
        /// record locks for VALREFEN under these settings.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess()) { return false; }
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.ClinicYear)) { return false; }
            if (fc_Control.BatchFileSettings.IsFileCreate
                && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings,
                "VALREFEN_CI"+fc_Control.BatchFileSettings.ClinicYear))
            { return false; }
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.VALREFEN, fc_Control.BatchFileSettings))
            {
                return false;
            }
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.VALREFEN, fc_Control.BatchFileSettings))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Skipped for a batch that is already loaded, so these checks run only on its first load.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded) { return true; }
            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings)) { return false; }
            // The facility file check runs here when IsFileCreate is false, and in
            // CheckFileSettingsError when it is true, so each load checks it exactly once. The
            // file type key is "VALREFEN_CI" followed by ClinicYear.
            if (!fc_Control.BatchFileSettings.IsFileCreate)
                if ( !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "VALREFEN_CI"+fc_Control.BatchFileSettings.ClinicYear))
            { return false; }
            if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings)) { return false; }
            if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings)) { return false; }
            return true;
        }

        private bool ValidRecordCount()
        {
            // The batch is rejected when it has no records, or when it has no deletes and either
            // nothing to insert or correct, or no valid records with the LORLANIXCoder setting off.
            // For example, 0 deletes, 5 inserts and 0 valid records is rejected with LORLANIXCoder
            // "0" and allowed with "1". A batch with only 3 deletes passes.
            if (fc_Data.CountCurrentBatchAll == 0
                || (fc_Data.CountDelete == 0
                && ((fc_Data.CountInsert == 0 && fc_Data.CountCorrect == 0)
                || (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder)))))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds the file in memory: first the control header with the row count and the batch
        /// period padded to two digits, then one line per content row. For example a BatchPeriod of
        /// "3" goes in as "03", and 120 rows give a count of "120". The file is written only when a
        /// data set came back, and the return value says whether it did.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            FileContentsCIHI.Clear();

            DataSet ds = fc_Data.GetBatchFileContent();
            if (ds != null)
            {
                using (ds)
                {
                    int recordCount = ds.Tables[0].Rows.Count;
                    // fc_Data's BatchRecordCount takes the row count of the content data set.
                    fc_Data.BatchRecordCount = recordCount;
                    progressBar.Value = 0;
                    progressBar.Maximum = recordCount;
                    int index = 0;
                    string controlHeader = cGetControlHeaderCIHI_VALREFEN.Execute(fc_Control.BatchFileSettings.InstitutionDisplay,
                        fc_Control.BatchFileSettings.ClinicYear,
                        fc_Control.BatchFileSettings.BatchYear,
                        fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'),
                        recordCount.ToString(),
                        fc_Control.BatchFileSettings.PeriodClose);
                    FileContentsCIHI.Add(controlHeader);
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                        CheckBatchRecordLineVALREFEN(recordID, row);
                        UpdateProgressBarCreate(++index);
                    }
                }
                // The lines are plain strings held in FileContentsCIHI, so writing after the data
                // set is disposed is unaffected.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }
            return ds != null;
        }

        /// <summary>
        /// Writes a file holding only a control header, with record count "000000" and period close
        /// "1", named by the same rule as ExecuteFile. It then marks the period closed and advances
        /// the sequence number and batch period, and the bar shows 1 of 1.
        /// </summary>
        private bool CreateFileClose()
        {
            FileContentsCIHI.Clear();
            progressBar.Value = 0;
            progressBar.Maximum = 1;
            string controlHeader = cGetControlHeaderCIHI_VALREFEN.Execute(fc_Control.BatchFileSettings.InstitutionDisplay,
                fc_Control.BatchFileSettings.ClinicYear,
                fc_Control.BatchFileSettings.BatchYear,
                fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'),
                "000000",
                "1");
            FileContentsCIHI.Add(controlHeader);

            string dir = fc_Control.BatchFileSettings.FileFolder;
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCIHI_VALREFEN.Execute(fc_Control.BatchFileSettings.ClinicYear, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.SequenceNumber));
            string file = dir + "\\" + fc_Control.BatchFileSettings.GetFileName(0);

            cCreateBatchFileStream.Execute(file, FileContentsCIHI);

            fc_Control.BatchFileSettings.PeriodClose = "1";
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            fc_Control.BatchFileSettings.UpdatePeriodClose();
            fc_Control.BatchFileSettings.UpdateBatchPeriod();

            UpdateProgressBarCreate(1);
            fc_Data.DisplayCreatedFiles(dir, file);
            return true;
        }

        /// <summary>
        /// Joins the four section columns of a row into one output line, Section1 to Section4. A
        /// database null is a DBNull object, not null, so it passes the check and StringBuilder
        /// appends its empty text.
        /// </summary>
        private void CheckBatchRecordLineVALREFEN(long recordID, DataRow content)
        {
            if (content == null) { return; }
            StringBuilder sb = new StringBuilder();
            if (content["Section1"] != null) sb.Append(content["Section1"]);
            if (content["Section2"] != null) sb.Append(content["Section2"]);
            if (content["Section3"] != null) sb.Append(content["Section3"]);
            if (content["Section4"] != null) sb.Append(content["Section4"]);

            FileContentsCIHI.Add(sb.ToString());
        }
        

        /// <summary>
        /// Caps progress at Maximum, since ProgressBar.Value throws when set above it; for example
        /// Maximum 10 and progress 12 shows 10. DoEvents lets the form repaint during the verify
        /// loop.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > progressBar.Maximum) { progress = progressBar.Maximum; }
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);
            progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Same as the verify version, except the label text takes the invalid count instead of the
        /// skip count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum) { progress = progressBar.Maximum; }
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, progressBar.Maximum, fc_Data.CountInvalid);
            progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Hides every module window in pnlModule, leaving other controls there as they are.
        /// </summary>
        private void HideModules()
        {
            foreach (Control control in pnlModule.Controls)
                if (control is ModuleSubToolWindow) { control.Visible = false; }
        }

        /// <summary>
        /// Shows only the first module window whose module ID matches; every other window stays
        /// hidden.
        /// </summary>
        private void ShowModule(eModuleID moduleID)
        {
            HideModules();
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow
                    && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Visible = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Focuses the matching module window and then its input control; does nothing when no
        /// window matches.
        /// </summary>
        private void FocusModule(eModuleID moduleID)
        {
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow
                    && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Focus();
                    ((ModuleSubToolWindow)control).SetInputFocus();
                    return;
                }
            }
        }

        /// <summary>
        /// The first request for a type creates the tool views for its module, marks it loaded, and
        /// adds a new ModuleSubToolWindow filled from Module to pnlModule. Later requests show the
        /// existing window and reactivate its tools without making another.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentVALREFEN_Interim:
                    SetModule(eModuleID.CurrentVALREFEN_Interim);
                    if (IsModuleControlLoadedA)
                    {
                        ShowModule(eModuleID.CurrentVALREFEN_Interim);
                        ActivateTools();
                        return;
                    }
                    CreateTools();
                    IsModuleControlLoadedA = true;
                    break;
                case eModuleID.CurrentVALREFEN_Disch:
                    SetModule(eModuleID.CurrentVALREFEN_Disch);
                    if (IsModuleControlLoadedD)
                    {
                        ShowModule(eModuleID.CurrentVALREFEN_Disch);
                        ActivateTools();
                        return;
                    }
                    CreateTools();
                    IsModuleControlLoadedD = true;
                    break;
                case eModuleID.CurrentVALREFEN_Admit:
                    SetModule(eModuleID.CurrentVALREFEN_Admit);
                    if (IsModuleControlLoadedF)
                    {
                        ShowModule(eModuleID.CurrentVALREFEN_Admit);
                        ActivateTools();
                        return;
                    }
                    CreateTools();
                    IsModuleControlLoadedF = true;
                    break;
            }
            // Hiding first leaves the new window as the only visible one.
            HideModules();
            ModuleSubToolWindow module = new ModuleSubToolWindow();
            module.Dock = DockStyle.Fill;
            module.Text = Module.ModuleElement.ModuleTitle;
            module.Fill(CoreController, Module);
            pnlModule.Controls.Add(module);
        }

        /// <summary>
        /// Closes only the modules whose window was made; SetModule is used to reach each, so
        /// Module ends on the last one closed.
        /// </summary>
        private void CloseModules()
        {
            if (IsModuleControlLoadedA) { SetModule(eModuleID.CurrentVALREFEN_Interim); Module.Close(); }
            if (IsModuleControlLoadedD) { SetModule(eModuleID.CurrentVALREFEN_Disch); Module.Close(); }
            if (IsModuleControlLoadedF) { SetModule(eModuleID.CurrentVALREFEN_Admit); Module.Close(); }
        }

        /// <summary>
        /// Turns off batch mode for the current module and loads the record, stopping if the load
        /// fails. The record is then edited and verified so its messages are current, the window
        /// gets focus, and the given field and occurrence are selected when the field lookup is not
        /// null.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (Module == null) { return; }
            Module.IsBatchVerify = false;
            if (!cRecordLoad.Execute(Module, recordKey)) { return; }
            DoEditRecord();
            DoVerifyRecord();
            FocusModule(Module.ModuleElement.ModuleID);
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// A deleted record or one in Idle state is not put into edit.
        /// </summary>
        private void DoEditRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted
                || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return; }
            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Clears the messages and reruns the system verify with the batch's edit library, passing
        /// KeepDisabledValue negated. An Error from the system or EMT verify calls
        /// cInvalidRequiredFields and stops. Otherwise fSplash is shown modally for the module, and
        /// DoEditRecord runs again afterwards.
        /// </summary>
        private void DoSaveRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted) { return; }
            DateTime start;
            DateTime end;
            start = DateTime.Now;
            Module.Messages.Close();
            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
            end = DateTime.Now;
            TimeSpan timeVerifySystem = end.Subtract(start);
            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }
            start = DateTime.Now; new fSplash(Module).ShowDialog(); end = DateTime.Now;
            TimeSpan timeSaving = end.Subtract(start);
            DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted) { return; }
            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Runs the same verify as saving, without the save; messages are cleared first so only
        /// this run's remain.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted) { return; }
            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        /// <summary>
        /// Opens the report view for the current module with both trailing arguments empty.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// Needs only the settings synced, not loaded batch data; the report parameters come from
        /// the settings with two "N" flags.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) { return; }
            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        /// <summary>
        /// Hides all seven tool windows; does nothing while no module is current.
        /// </summary>
        private void HideTools()
        {
            if (Module == null) { return; }
            messageToolWindow.Visible = false;
            visitHistoryToolWindow.Visible = false;
            grouperToolWindow.Visible = false;
            fieldAuditToolWindow.Visible = false;
            recordHistoryToolWindow.Visible = false;
            interchangeHistoryToolWindow.Visible = false;
            fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Builds each tool's view for the current module. If none of the windows ends up visible,
        /// the message list is shown by default.
        /// </summary>
        private void CreateTools()
        {
            if (Module == null) { return; }
            messageToolWindow.CreateSubTool(Module);
            visitHistoryToolWindow.CreateSubTool(Module);
            grouperToolWindow.CreateSubTool(Module);
            fieldAuditToolWindow.CreateSubTool(Module);
            recordHistoryToolWindow.CreateSubTool(Module);
            interchangeHistoryToolWindow.CreateSubTool(Module);
            fileCreateHistoryToolWindow.CreateSubTool(Module);

            if (!messageToolWindow.Visible && !visitHistoryToolWindow.Visible
                && !grouperToolWindow.Visible && !fieldAuditToolWindow.Visible
                && !recordHistoryToolWindow.Visible && !interchangeHistoryToolWindow.Visible
                && !fileCreateHistoryToolWindow.Visible) { messageToolWindow.Visible = true; }
        }

        /// <summary>
        /// Points each existing tool window at the current module again when a module window is
        /// reused.
        /// </summary>
        private void ActivateTools()
        {
            if (Module == null) { return; }
            messageToolWindow.ActivateSubTool(Module);
            visitHistoryToolWindow.ActivateSubTool(Module);
            grouperToolWindow.ActivateSubTool(Module);
            fieldAuditToolWindow.ActivateSubTool(Module);
            recordHistoryToolWindow.ActivateSubTool(Module);
            interchangeHistoryToolWindow.ActivateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);
        }

        /// <summary>
        /// Picking a message field here moves to that field through
        /// messageToolWindow_MessageFieldSelected.
        /// </summary>
        private void AddToolMessages()
        {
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

        /// <summary>
        /// Sizes the form from the user's saved screen settings at 100 percent of height and width,
        /// then runs Build once the controls exist.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, heightPercent: 100, widthPercent: 100);
            Build();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form even when a child control
        /// has focus. Shift turns F10 into the batch report and F11 into the batch verify; F12
        /// creates the file, F7 saves, F8 cancels and Escape closes.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
            else if (e.KeyCode == Keys.F7) { DoSaveRecord(); }
            else if (e.KeyCode == Keys.F8) { DoCancelRecord(); }
            else if (e.KeyCode == Keys.F10) { if (e.Shift) { DoReportBatch(); } else { DoReportRecord(); } }
            else if (e.KeyCode == Keys.F11) { if (e.Shift) { ExecuteVerify(false); } else { DoVerifyRecord(); } }
            else if (e.KeyCode == Keys.F12) { ExecuteFile(); }
        }

        /// <summary>
        /// With settings loaded the user must confirm, and No cancels the close.
        /// tsbWorkStandard_Click sets the status to WorkStandard before closing, so that path skips
        /// this question. Closing resets the batch data, closes the loaded modules and keeps the
        /// screen settings.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded
                && cShowMessageWindow.Execute(
                eMessageType.Question, "Closing the window will cancel the currently selected file settings. " + "Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
                return;
            }
            fc_Data.Reset();
            CloseModules();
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
        /// Shows record locks for the institution and date range once the settings are synced, with
        /// the last flag false.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {

            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) { return; }
            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem,
                fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) { return; }
            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem,
                fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        /// <summary>
        /// Resets the submission status only when the check query allows it for the institution and
        /// date range, then tells the user it is done.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false)) { return; }
            if (cCheckReSetSubmitCIHI_VALREFEN_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem,
                fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_VALREFEN_FC.Execute(fc_Control.BatchFileSettings.InstitutionSystem,
                    fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod,
                    fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
                cShowMessageWindow.Execute(eMessageType.Information, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        /// <summary>
        /// Offered only with settings loaded and at least one batch message. Yes sets
        /// IsWorkStandard and the WorkStandard status before Close, so FormClosing does not ask
        /// again.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded
                && BatchFileMessages != null && BatchFileMessages.Count > 0
                && cShowMessageWindow.Execute(eMessageType.Question,
                "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
            {
                IsWorkStandard = true;
                fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                Close();
            }
        }

        /// <summary>
        /// The record toolbar buttons share their actions with F7, F8, F11 and F10.
        /// </summary>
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
        /// Each Tools menu handler is ignored until a record's module is current, hides all tool
        /// windows and shows only the chosen one.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            // ShowSubTool hands over the current module before the window is made visible.
            visitHistoryToolWindow.ShowSubTool(Module);
            visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            grouperToolWindow.ShowSubTool(Module);
            grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            fieldAuditToolWindow.ShowSubTool(Module);
            fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            recordHistoryToolWindow.ShowSubTool(Module);
            recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            interchangeHistoryToolWindow.ShowSubTool(Module);
            interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (Module == null) { return; }
            HideTools();
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Returns the form to its starting state when fc_Control resets its settings: buttons on,
        /// batch data and message list cleared, loaded modules closed and no messages.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;
            fc_Data.Reset();
            batchFileMessageList.Clear();
            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;
            CloseModules();
            BatchFileMessages = null;
        }

        /// <summary>
        /// The module ID from the picked message chooses the module, then the record loads at the
        /// message's field and occurrence. Afterwards the first control in pnlModule gets focus.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {

            LoadModule(moduleID);
            if (Module == null) { cShowMessageWindow.Execute(eMessageType.Exception, "Failed to load record, module is not set up"); }
            else { LoadRecord(recordID, fieldKey, occurrence); }

            if (pnlModule.Controls.Count > 0) { pnlModule.Controls[0].Focus(); }
        }

        /// <summary>
        /// Moves to the field named by the selected message at its occurrence number; when the
        /// field lookup gives null, nothing moves.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if ((Module == null) || (messageField == null)) { return; }
            IField field = Module.Fields[messageField.FieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }
    }
}
