/*
 * Verifies a batch of IRRS records against the file settings, then lets the user open and fix the
 * records that produced messages. On Load, Build creates one module per IRRS module ID and sets up
 * fc_Control. A batch verify syncs the settings in fc_Control, loads or syncs the batch in
 * fc_Data, and runs each batch row through cBatchVerify. Results collect in BatchFileMessages,
 * which batchFileMessageList then shows. Picking a message makes that row's module current in
 * Module, adds or shows its ModuleSubToolWindow in pnlModule, and loads the record with the tool
 * windows in pnlTools beneath it. Build must run before any path that indexes Modules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Xceed.DockingWindows;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fBatchVerifyIRRS : Form
    {
        /// <summary>
        /// Takes the core controller, which supplies the user, profile, string resources and module
        /// factory, plus the settings handed to fc_Control when Build runs. Only defaults,
        /// visibility and event wiring happen here; modules are created later, on Load.
        /// </summary>
        public fBatchVerifyIRRS(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            // IsWorkStandard stays false unless the user confirms the work-standard prompt;
            // BatchFileMessages stays null until LoadFileSettings succeeds.
            IsWorkStandard = false;
            BatchFileMessages = null;

            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;

            Modules = new Dictionary<eModuleID, IModule>();
            Module = null;

            // Each flag records that a module's sub tool window has been built into pnlModule.
            // Flag 01 tracks CurrentIRRS_06, and flags 02 to 06 track CurrentIRRS_01 to _05, as
            // LoadModule and CloseModules pair them.
            IsModuleControlLoaded01 = false;
            IsModuleControlLoaded02 = false;
            IsModuleControlLoaded03 = false;
            IsModuleControlLoaded04 = false;
            IsModuleControlLoaded05 = false;
            IsModuleControlLoaded06 = false;

            //set up the form
            IStringResource sr = coreController.CoreControlDetail.StringResource;
            Text = " WinRecs Tools - IRRS Submission Controller IRRS";
            // The clear-lock button shows for LORLANIX coders, or when the ClearRecordLock profile
            // element is exactly the string "1".
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            // Stays disabled until BatchVerify finds at least one message, so there is nothing to
            // work on in the standard environment before then.
            tsbWorkStandard.Enabled = false;

            // The record-state label in the module tool strip is hidden on this form.
            tlStatus.Visible = false;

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
            // Record history shows only when the AccessUpdateHistory profile element parses as
            // true.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                tmuChartAct.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                tmuDefHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] == eOperationAccess.No)
            {
                tmuRequestHist.Visible = false;
                tmuChartDef.Visible = false;
            }

            // These assignments run after the access checks above and hide these items for every
            // user. The items that can still show are Message List, Visit History, Grouper, Field
            // Audit, Interface and File Create history, and Record History when the profile allows
            // it. These are the only items with Click handlers below.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // The designer sets KeyPreview, so FormKeyDown_EventHandler sees the function keys
            // before the focused child control does.
            Load += FormLoad_EventHandler;
            KeyDown += FormKeyDown_EventHandler;
            FormClosing += FormClosing_EventHandler;

            tsbBatchVerify.Click += tsbBatchVerify_Click;
            tsbBatchReport.Click += tsbBatchReport_Click;
            tsbChkLock.Click += tsbChkLock_Click;
            tsbClrLock.Click += tsbClrLock_Click;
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

            // fc_Control raises FileSettingsReset when its settings are cleared, and the handler
            // throws away all batch state. A message row selection drives the load-and-show path
            // for records.
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;

            // Each tool window is created once here and docked to fill pnlTools, so they are
            // stacked and the visible one is what the user sees.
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
        /// Public so the caller can read it after the form closes and tell a work-standard exit
        /// from a normal close.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Set by LoadFileSettings, cleared at the start of each verify, and set to null on a
        /// settings reset.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }
        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        /// <summary>
        /// Filled once by Build, keyed by module ID; SetModule reads from it.
        /// </summary>
        private Dictionary<eModuleID, IModule> Modules { get; set; }
        /// <summary>
        /// The module that record actions, tool windows and navigation act on. BatchVerify,
        /// LoadModule and CloseModules all change it, so it ends up holding whichever module was
        /// set last.
        /// </summary>
        private IModule Module { get; set; }
        private bool IsModuleControlLoaded01 { get; set; }
        private bool IsModuleControlLoaded02 { get; set; }
        private bool IsModuleControlLoaded03 { get; set; }
        private bool IsModuleControlLoaded04 { get; set; }
        private bool IsModuleControlLoaded05 { get; set; }
        private bool IsModuleControlLoaded06 { get; set; }

        /// <summary>
        /// Runs from the Load handler. Every module is created with the FileCreateBatch owner and
        /// the user's role. Dictionary.Add throws on a duplicate key, so this can only run once for
        /// each form instance.
        /// </summary>
        private void Build()
        {
            Modules.Add(eModuleID.CurrentIRRS_06, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_06));
            Modules.Add(eModuleID.CurrentIRRS_01, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_01));
            Modules.Add(eModuleID.CurrentIRRS_02, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_02));
            Modules.Add(eModuleID.CurrentIRRS_03, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_03));
            Modules.Add(eModuleID.CurrentIRRS_04, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_04));
            Modules.Add(eModuleID.CurrentIRRS_05, CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentIRRS_05));

            Module = null;

            // Sets up fc_Control after the modules exist, passing it the settings given to the
            // constructor.
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Makes Module the prebuilt entry for one of the six IRRS IDs. Any other ID, including
        /// eModuleID.None from a failed parse, sets Module to null. Indexing Modules throws
        /// KeyNotFoundException if Build has not run.
        /// </summary>
        private void SetModule(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentIRRS_06: Module = Modules[eModuleID.CurrentIRRS_06]; break;
                case eModuleID.CurrentIRRS_01: Module = Modules[eModuleID.CurrentIRRS_01]; break;
                case eModuleID.CurrentIRRS_02: Module = Modules[eModuleID.CurrentIRRS_02]; break;
                case eModuleID.CurrentIRRS_03: Module = Modules[eModuleID.CurrentIRRS_03]; break;
                case eModuleID.CurrentIRRS_04: Module = Modules[eModuleID.CurrentIRRS_04]; break;
                case eModuleID.CurrentIRRS_05: Module = Modules[eModuleID.CurrentIRRS_05]; break;
                default: Module = null; break;
            }
        }

        /// <summary>
        /// The conditions short-circuit in order: login status, then the verify button still being
        /// enabled, then loading the settings (only when isCreate is false), then a non-null batch
        /// data set. Any one failing returns false before anything changes. Every caller shown here
        /// passes false.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            fc_Control.CheckCompleteReverify();
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled || (!isCreate && !LoadFileSettings(isCreate)) || fc_Data.BatchDataSet == null)
            {
                return false;
            }

            // Disabling the button blocks a second verify from starting while Application.DoEvents
            // runs inside the loop, because the Enabled check above fails.
            tsbBatchVerify.Enabled = false;

            // Messages from any earlier run are dropped, so the list reflects this pass only.
            BatchFileMessages.Clear();
            progressBar.Value = 0;
            // The bar is sized from fc_Data.CountVerify and not from the row count.
            // UpdateProgressBarVerify clamps to this maximum.
            progressBar.Maximum = fc_Data.CountVerify;
            var result = BatchVerify(isCreate);
            tsbBatchVerify.Enabled = true;
            return result;

        }

        /// <summary>
        /// Verifies every row of the first table in fc_Data.BatchDataSet and adds the findings to
        /// BatchFileMessages. It returns true when the batch passes, or during create when the user
        /// declines to review. Otherwise it shows the message list and returns false.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;
            eVerifyFile resultFile;

            foreach (DataRow row in fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key string is parsed into a Guid on each row. new Guid throws
                // FormatException if the key string is not in a Guid format.
                Guid batch = new Guid(fc_Data.BatchKey);
                // AppID picks the module for this row. The value passes through SetModule, so IDs
                // outside the six IRRS modules leave Module null.
                eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(row["AppID"].ToString(), eModuleID.None);
                SetModule(moduleID);

                // Marks the module as running in batch mode. LoadRecord sets this back to false
                // before a record is loaded for editing.
                Module.IsBatchVerify = true;

                // An unparsable IsValid or IsCustomValid value becomes eVerifyType.Idle rather
                // than failing the row.
                var verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                // RecordID goes through ParseLong. The row's verify state, the synced settings,
                // the shared message collection and the current module all go to cBatchVerify.
                cBatchVerify.Execute(batch, verifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));

                // Pre-increment passes a count from 1 upward. The third row reports 3.
                UpdateProgressBarVerify(++progress);
            }
            // Asks fc_Data to recompute its valid-record count once all rows have been verified.
            fc_Data.SetBatchValidCount();

            // Branches are tried top-down and the first match wins. A coder with any system or EMT
            // message always gets LORLANIXCoder. The Warn test comes before the Error test.
            resultFile = eVerifyFile.Pass;
            // Example: a non-coder whose highest system message is Warning and highest EMT message
            // is EMT_Error gets Warn, because the Warn branch is tested first. With no messages at
            // all, the result stays Pass.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder && (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
            {
                resultFile = eVerifyFile.LORLANIXCoder;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
            {
                resultFile = eVerifyFile.Warn;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
            {
                resultFile = eVerifyFile.Error;
            }

            // Only create runs ask these questions. Answering NO returns true and skips the review
            // path below, so the caller goes on as if the batch had passed.
            if (isCreate)
            {
                if (resultFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    { return true; }
                }
                else if (resultFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    { return true; }
                }
                else if (resultFile == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    { return true; }
                }
            }

            // A passing batch leaves the message list and work-standard button untouched.
            if (resultFile == eVerifyFile.Pass)
            { return true; }

            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Work standard becomes available only when there is at least one message to review.
            tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            return false;
        }

        /// <summary>
        /// fc_Control must sync its settings before fc_Data builds the batch key, since the key
        /// comes from those settings. If the sync fails, the key is left as it was.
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
        /// Runs the checks in order (sync, then warnings, then errors) and stops at the first
        /// failure. Then it either reloads an already-loaded batch or loads it fresh.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
            {
                return false;
            }

            eLoadFile result;

            if (fc_Data.BatchLoaded)
            {
                result = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                result = fc_Data.LoadBatchData(CoreController, fc_Control.BatchFileSettings);
            }

            // Both Fail and No end the load without creating a new message collection, so
            // BatchFileMessages keeps its previous value.
            if (result == eLoadFile.Fail) { return false; }
            if (result == eLoadFile.No) { return false; }

            // A new collection bound to the synced settings replaces any earlier one on each
            // successful load.
            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);

            return true;
        }

        /// <summary>
        /// Runs the module access, batch year, batch lock and batch record lock checks in that
        /// order, and returns false at the first one that fails. The lock checks are scoped to the
        /// current user and the IRRS module type.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
            { return false; }

            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.ClinicYear))
            { return false; }

            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.IRRS, fc_Control.BatchFileSettings))
            { return false; }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.IRRS, fc_Control.BatchFileSettings))
            { return false; }

            return true;
        }

        /// <summary>
        /// When the batch is already loaded, these settings checks are skipped and the load goes
        /// straight to syncing the batch data.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded)
            {
                return true;
            }

            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings))
            { return false; }

            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings))
            { return false; }

            if (!cFileCreateCommon.ValidReverifyOption(fc_Control.BatchFileSettings))
            { return false; }

            if (!cFileCreateCommon.ValidEarlierDateRange(fc_Control.BatchFileSettings))
            { return false; }

            return true;
        }

        private bool ValidRecordCount()
        {
            // Fails when the batch is empty, when it has no inserts, corrections or updates, or
            // when it has no valid records. Zero valid records passes only if the LORLANIXCoder
            // setting parses true. Example: 10 records that are all unchanged gives 0 insert, 0
            // correct and 0 update, so it fails.
            if (fc_Data.CountCurrentBatchAll == 0 || ((fc_Data.CountInsert == 0 && fc_Data.CountCorrect == 0 && fc_Data.CountUpdate == 0) || (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder))))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }

        private bool CreateFileCIHI(string fileFolderPath)
        {
            DataSet recordDataSet = null;
            if (recordDataSet != null)
            {
                using (recordDataSet)
                {
                    int progressMax = recordDataSet.Tables[0].Rows.Count;
                    progressBar.Value = 0;
                    progressBar.Maximum = progressMax;

                    int progress = 0;
                    foreach (DataRow row in recordDataSet.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                        UpdateProgressBarCreate(++progress);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clamps the count so that setting ProgressBar.Value never goes past Maximum, which
        /// WinForms rejects with an exception. For example, with Maximum 40 a count of 42 is shown
        /// as 40. The label text comes from the shared helper together with the skip count.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > progressBar.Maximum) { progress = progressBar.Maximum; }

            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);
            progressBar.Value = progress;
            // Lets the label and bar repaint while the loop runs on the UI thread. It also lets
            // other UI events through, which is why ExecuteVerify disables the verify button
            // first.
            Application.DoEvents();
        }

        /// <summary>
        /// Works like the verify version, but the label reports the invalid count instead of the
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
        /// Hides every module window in pnlModule. Other control types are left as they are.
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
        /// Hides all module windows, then shows the first one whose module ID matches. If none
        /// matches, all stay hidden.
        /// </summary>
        private void ShowModule(eModuleID moduleID)
        {
            HideModules();

            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Visible = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Gives the matching window focus, then lets it place the input focus inside its own
        /// fields.
        /// </summary>
        private void FocusModule(eModuleID moduleID)
        {
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow && ((ModuleSubToolWindow)control).Module.ModuleElement.ModuleID == moduleID)
                {
                    control.Focus();
                    ((ModuleSubToolWindow)control).SetInputFocus();
                    return;
                }
            }
        }

        /// <summary>
        /// Makes the chosen module current. On the first request it creates its tool content and a
        /// new module window. On later requests it shows the existing window and refreshes the
        /// tools, then returns early.
        /// </summary>
        private void LoadModule(eModuleID moduleID)
        {
            //build or show module subtool
            switch (moduleID)
            {
                case eModuleID.CurrentIRRS_06:
                    SetModule(eModuleID.CurrentIRRS_06);
                    if (IsModuleControlLoaded01)
                    {
                        ShowModule(eModuleID.CurrentIRRS_06);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        // First use: the tool windows create their sub tools for the module. The
                        // flag is set, and the break falls through to building the module window
                        // below.
                        CreateTools();
                        IsModuleControlLoaded01 = true;
                        break;
                    }

                case eModuleID.CurrentIRRS_01:
                    SetModule(eModuleID.CurrentIRRS_01);
                    if (IsModuleControlLoaded02)
                    {
                        ShowModule(eModuleID.CurrentIRRS_01);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoaded02 = true;
                        break;
                    }

                case eModuleID.CurrentIRRS_02:
                    SetModule(eModuleID.CurrentIRRS_02);
                    if (IsModuleControlLoaded03)
                    {
                        ShowModule(eModuleID.CurrentIRRS_02);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoaded03 = true;
                        break;
                    }

                case eModuleID.CurrentIRRS_03:
                    SetModule(eModuleID.CurrentIRRS_03);
                    if (IsModuleControlLoaded04)
                    {
                        ShowModule(eModuleID.CurrentIRRS_03);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoaded04 = true;
                        break;
                    }

                case eModuleID.CurrentIRRS_04:
                    SetModule(eModuleID.CurrentIRRS_04);
                    if (IsModuleControlLoaded05)
                    {
                        ShowModule(eModuleID.CurrentIRRS_04);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoaded05 = true;
                        break;
                    }

                case eModuleID.CurrentIRRS_05:
                    SetModule(eModuleID.CurrentIRRS_05);
                    if (IsModuleControlLoaded06)
                    {
                        ShowModule(eModuleID.CurrentIRRS_05);
                        ActivateTools();
                        return;
                    }
                    else
                    {
                        CreateTools();
                        IsModuleControlLoaded06 = true;
                        break;
                    }
            }

            // New windows are added hidden-first: existing ones are hidden, then the new window
            // fills pnlModule and is filled from CoreController and the current Module.
            HideModules();

            var moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(CoreController, Module);
            pnlModule.Controls.Add(moduleSubToolWindow);

        }

        /// <summary>
        /// Closes every module whose window was built, going through SetModule one at a time.
        /// Module is left pointing at the last module closed.
        /// </summary>
        private void CloseModules()
        {
            if (IsModuleControlLoaded01)
            {
                SetModule(eModuleID.CurrentIRRS_06);
                Module.Close();
            }
            if (IsModuleControlLoaded02)
            {
                SetModule(eModuleID.CurrentIRRS_01);
                Module.Close();
            }
            if (IsModuleControlLoaded03)
            {
                SetModule(eModuleID.CurrentIRRS_02);
                Module.Close();
            }
            if (IsModuleControlLoaded04)
            {
                SetModule(eModuleID.CurrentIRRS_03);
                Module.Close();
            }
            if (IsModuleControlLoaded05)
            {
                SetModule(eModuleID.CurrentIRRS_04);
                Module.Close();
            }
            if (IsModuleControlLoaded06)
            {
                SetModule(eModuleID.CurrentIRRS_05);
                Module.Close();
            }
        }

        /// <summary>
        /// Does nothing without a current module or when cRecordLoad fails. Otherwise it takes the
        /// record into edit, verifies it, focuses the module window, and moves to the field named
        /// in the message.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (Module == null)
            {
                return;
            }

            // Clears the batch flag that BatchVerify set, so that this load is treated as an
            // interactive one.
            Module.IsBatchVerify = false;

            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            DoEditRecord();
            DoVerifyRecord();
            FocusModule(Module.ModuleElement.ModuleID);

            // The field is looked up by key, and a null result skips navigation. The move uses the
            // field's multiple index and the message's occurrence number.
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// Only a record that is neither Idle nor already in Edit is put into edit, and message
        /// display is skipped for the edit call.
        /// </summary>
        private void DoEditRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }

            var result = cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Runs the system and EMT verify with the batch edit library before saving. If either
        /// result is Error, it shows the required-field notice and stops. Otherwise it opens
        /// fSplash modally for the module and then puts the record back into edit.
        /// </summary>
        private void DoSaveRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            DateTime dtStart = DateTime.Now;
            // Earlier messages are closed first, so that verify output reflects this record's
            // current state only.
            Module.Messages.Close();
            // The last argument is the inverse of KeepDisabledValue from the batch settings.
            var verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
            TimeSpan timeSpan = DateTime.Now.Subtract(dtStart);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            dtStart = DateTime.Now;
            new fSplash(Module).ShowDialog();
            timeSpan = DateTime.Now.Subtract(dtStart);

            DoEditRecord();
        }

        /// <summary>
        /// Cancels the current record unless there is no module or the record is Idle.
        /// </summary>
        private void DoCancelRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Runs the same verify as save and discards the result. Any messages go to
        /// Module.Messages, where the message tool window shows them.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (Module == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            Module.Messages.Close();
            var verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, !fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        /// <summary>
        /// Opens the report view for the current module, with both string arguments empty.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// The settings must sync (non-create) before the report select opens. It then uses the
        /// institution system and report parameters built with both flags set to "N".
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        /// <summary>
        /// Returns early without a current module. Otherwise it hides all seven tool windows so
        /// that a menu handler can show exactly one.
        /// </summary>
        private void HideTools()
        {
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
        /// Lets each tool window build content for a newly loaded module. If none of them ends up
        /// visible, the message list is shown, so the tools area never stays blank.
        /// </summary>
        private void CreateTools()
        {
            if (Module == null)
            {
                return;
            }

            //create tools if applicable or make visible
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

        /// <summary>
        /// Used when an already-built module is shown again, so each tool window switches to that
        /// module's content.
        /// </summary>
        private void ActivateTools()
        {
            if (Module == null)
            {
                return;
            }

            //update tools
            messageToolWindow.ActivateSubTool(Module);
            visitHistoryToolWindow.ActivateSubTool(Module);
            grouperToolWindow.ActivateSubTool(Module);
            fieldAuditToolWindow.ActivateSubTool(Module);
            recordHistoryToolWindow.ActivateSubTool(Module);
            interchangeHistoryToolWindow.ActivateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);
        }

        /// <summary>
        /// The message window passes field selections back through MessageFieldSelected so the user
        /// can jump to the field in the current module.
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
        /// Restores saved screen settings, using 100 and 100 as the values passed to the helper,
        /// before Build creates the modules and sets up fc_Control.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            Build();
        }

        /// <summary>
        /// Escape closes the form, F7 saves, F8 cancels, F10 opens the record report, Shift+F10 the
        /// batch report, F11 verifies the record, and Shift+F11 runs the batch verify.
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
        }


        /// <summary>
        /// Asks for confirmation only while settings are Loaded; answering NO cancels the close.
        /// Otherwise it resets the batch data, closes the built modules and stores screen settings.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
                return;
            }

            fc_Data.Reset();
            CloseModules();
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        /// <summary>
        /// Same path as Shift+F11: load the settings, then verify the whole batch.
        /// </summary>
        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            ExecuteVerify(false);
        }

        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }

        /// <summary>
        /// Needs login and synced settings, then reports record locks for the institution system
        /// and the date range.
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
        /// Same guards as the lock check, then clears record locks for the same institution and
        /// date range.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        /// <summary>
        /// Needs Loaded settings, at least one batch message and a Yes answer before it acts.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && BatchFileMessages != null && BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
            {
                // Changing the status away from Loaded before Close means FormClosing skips its
                // cancel prompt. The caller can then read IsWorkStandard.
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
        /// Each tool menu handler needs a current module, hides all tools, and shows one. The
        /// message list needs no ShowSubTool call because it is already filled from the module's
        /// messages.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Returns the form to its start state: verify enabled again, data and list cleared,
        /// progress reset, modules closed, and no message collection. The null collection keeps
        /// work standard from acting until a new verify.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            tsbBatchVerify.Enabled = true;
            fc_Data.Reset();
            batchFileMessageList.Clear();
            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;
            CloseModules();
            BatchFileMessages = null;
        }

        /// <summary>
        /// Loads or shows the module for the chosen message and then loads its record. If no module
        /// is set, only an error is shown.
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
            // Focuses the first control in pnlModule, if one exists.
            if (pnlModule.Controls.Count > 0)
            {
                pnlModule.Controls[0].Focus();
            }
        }

        /// <summary>
        /// Moves to the selected message field in the current module. A missing module, message
        /// field or field key leaves the focus where it was.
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
    }
}
