/*
 * Drives a Windows form that verifies a batch of records and writes them into one submission text
 * file. The settings control (fc_Control) supplies the batch settings, the data control (fc_Data)
 * loads the batch and returns its content sets, and this form runs the verify and create steps.
 * File creation always runs in this order: LoadFileSettings, ExecuteVerify, ValidRecordCount, then
 * CreateFileCIHI. When verification finds messages, picking one in the message list opens that
 * record in an embedded module editor, with tool windows below it. Module, BatchFileMessages and
 * IsModuleControlLoaded are state shared by these paths, and Build runs at Load so Module exists
 * before any of them.
 */
#nullable disable
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Xceed.DockingWindows;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    public class fFileCreateCorrectDeleteNACRS0 : Form
    {
        /// <summary>
        /// The seven tool windows below are created only in LoadModule, so they are null until
        /// IsModuleControlLoaded is true; every method that touches them checks that flag first.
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
        /// Settings panel whose BatchFileSettings feeds file naming, locks, reports and the verify
        /// library; it raises FileSettingsReset when its settings are cleared.
        /// </summary>
        private FC_NACRS0_CIHI_CorrectDelete fc_Control;
        /// <summary>
        /// Batch data panel: it holds the loaded batch DataSet, the batch key, the record counts
        /// and the two content sets that CreateFileCIHI writes out.
        /// </summary>
        private FC_NACRS0_CIHI_CorrectDeleteData fc_Data;
        private ToolStripButton tsbChkLock;
        private ToolStripButton tsbClrLock;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbReset;
        private Panel pnlStatus;
        private SplitContainer spcMessages;
        /// <summary>
        /// Lists the messages of the last failed or reviewed batch verify; selecting one raises
        /// BatchFileMessageRecordSelect, which opens that record in the module editor.
        /// </summary>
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
        /// Wiring happens after InitializeComponent because the controls it subscribes to must
        /// already exist. Record history in the Tools menu is shown or hidden from the profile's
        /// AccessUpdateHistory element.
        /// </summary>
        public fFileCreateCorrectDeleteNACRS0(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.InitializeComponent();
            this.IsWorkStandard = false;
            this.BatchFileMessages = (cBatchFileMessages)null;
            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;
            this.Module = (IModule)null;
            this.FileContentsCIHI = new List<string>();
            this.IsModuleControlLoaded = false;
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            // Replaces the caption set in InitializeComponent.
            this.Text = " WinRecs Tools - NACRS - Level: 0 (Clinic Lite) File Create - Correct/Delete ";
            // Clear Record Locks is shown to LORLANIX coders and to profiles whose CanClearLocksWRC
            // element is exactly "1".
            this.tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder || this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            this.tsbReset.Visible = false;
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
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // A module the user cannot read hides the menu items tied to it; the block below then
            // hides a fixed set of items whatever the access.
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
            // After these lines, only message list, visit history, grouper, field audit,
            // interchange history, file history and (by profile) record history can be visible,
            // and only those items get Click handlers below.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;
            this.Load += new EventHandler(this.FormLoad_EventHandler);
            this.KeyDown += new KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
            this.tsbBatchVerify.Click += new EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new EventHandler(this.tsbBatchReport_Click);
            this.tsbChkLock.Click += new EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new EventHandler(this.tsbReset_Click);
            this.tsbWorkStandard.Click += new EventHandler(this.tsbWorkStandard_Click);
            this.tbSave.Click += new EventHandler(this.tbSave_Click);
            this.tbCancel.Click += new EventHandler(this.tbCancel_Click);
            this.tbVerify.Click += new EventHandler(this.tbVerify_Click);
            this.tbReports.Click += new EventHandler(this.tbReports_Click);
            this.tmuMessageList.Click += new EventHandler(this.tmuMessageList_Click);
            this.tmuVisitH.Click += new EventHandler(this.tmuVisitH_Click);
            this.tmuGrouper.Click += new EventHandler(this.tmuGrouper_Click);
            this.tmuFieldAuditHist.Click += new EventHandler(this.tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new EventHandler(this.tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new EventHandler(this.tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new EventHandler(this.tmuFileHist_Click);
            // When the settings control resets, the form clears its batch data, messages, progress
            // and any open record (fc_Control_FileSettingsReset).
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);
        }

        /// <summary>
        /// Set to true only by tsbWorkStandard_Click, just before it closes the form; it stays
        /// readable after the form is closed.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Null until LoadFileSettings succeeds, which creates it from the current settings;
        /// FileSettingsReset sets it back to null. ExecuteVerify clears it, and BatchVerify fills
        /// it.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }

        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        /// <summary>
        /// Created in Build at form Load; LoadFileSettings reads its CoreController, and batch
        /// verify, the record editor and the tool windows all share it.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Output lines for the submission file: the header first, then one line per content row,
        /// written in a single step by cCreateBatchFileStream.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }

        /// <summary>
        /// Set once by LoadModule and never cleared; it guards every method that needs the module
        /// editor or the tool windows.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// Runs from FormLoad_EventHandler, so the module and the settings control are ready before
        /// any toolbar button or key handler can use them.
        /// </summary>
        private void Build()
        {
            this.Module = this.CoreController.CreateModule(eModuleOwner.EMT, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS0);
            this.fc_Control.Initialize(this.CoreController, this.LoadBatchFileSettings);
        }

        /// <summary>
        /// Returns true when the caller may go on: either verification passed, or the user chose
        /// not to review the messages.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            this.fc_Control.CheckCompleteReverify();
            // Checks are short-circuited in order. For isCreate, LoadFileSettings is skipped
            // because ExecuteFile has just run it. Checking tsbBatchVerify.Enabled blocks re-entry
            // while a verify is running, since the progress updates call Application.DoEvents. A
            // null batch DataSet means nothing is loaded, so nothing is verified.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.tsbBatchVerify.Enabled || !(isCreate || this.LoadFileSettings(isCreate)) || this.fc_Data.BatchDataSetC == null)
            {
                return false;
            }
            // The button is disabled for the length of the loop and enabled again afterwards; a
            // Shift+F11 or F12 pressed during DoEvents then fails the Enabled check above.
            this.tsbBatchVerify.Enabled = false;
            // BatchFileMessages is non-null here, because LoadFileSettings has succeeded on every
            // path that reaches this line.
            this.BatchFileMessages.Clear();
            this.progressBar.Value = 0;
            // Maximum comes from CountVerify, while the loop visits every row.
            // UpdateProgressBarVerify clamps the value: with Maximum 10 and 12 rows, the bar stays
            // at 10 for the last three rows.
            this.progressBar.Maximum = this.fc_Data.CountVerify;
            bool result = this.BatchVerify(isCreate);
            this.tsbBatchVerify.Enabled = true;
            return result;
        }

        /// <summary>
        /// Returns true when the batch passed, or when the user, while creating, declined to
        /// review. Returns false after filling the message list, which stops ExecuteFile.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int rowsVerified = 0;
            // Marks the module as running a batch verify; LoadRecord sets it back to false before
            // a single record is edited.
            this.Module.IsBatchVerify = true;
            foreach (DataRow row in this.fc_Data.BatchDataSetC.Tables[0].Rows)
            {
                // The key string comes from the batch key set up in SetFileSettings; the Guid
                // constructor throws FormatException if the string is not in a Guid format.
                Guid batchKey = new Guid(this.fc_Data.BatchKey);
                // A blank or unrecognised IsValid or IsCustomValid value falls back to
                // eVerifyType.Idle and does not throw.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                cBatchVerify.Execute(batchKey, verifyType, this.fc_Control.BatchFileSettings, this.BatchFileMessages, this.Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));
                this.UpdateProgressBarVerify(++rowsVerified);
            }
            // The valid count is refreshed only after every row has been verified, before the
            // severity is judged.
            this.fc_Data.SetBatchValidCount();
            eVerifyFile eVerifyFile = eVerifyFile.Pass;
            // Severity is decided in a fixed order: a LORLANIXCoder user with any system or EMT
            // message gets the coder prompt; otherwise a warning on either side wins over an
            // error. So a batch with a system Warning and an EMT ErrorEMT is treated as Warn, not
            // Error.
            if (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder && (this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
                eVerifyFile = eVerifyFile.LORLANIXCoder;
            else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                eVerifyFile = eVerifyFile.Warn;
            else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || (this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error))
                eVerifyFile = eVerifyFile.Error;
            // The review prompts appear only during file creation. Answering No returns true, so
            // the file is written. Answering Yes falls through and shows the messages.
            if (isCreate)
            {
                if (eVerifyFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                        return true;
                }
                else if (eVerifyFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                        return true;
                }
                else if (eVerifyFile == eVerifyFile.Error && cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    return true;
            }
            // A plain batch verify with no messages ends here; the message list and the
            // work-standard button are left as they were.
            if (eVerifyFile == eVerifyFile.Pass)
                return true;
            // Any non-Pass result reaches this point, whether from a plain verify or from Yes to a
            // review prompt. The list is rebuilt, and work-standard is enabled only if at least
            // one message exists.
            this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(this.CoreController, this.BatchFileMessages);
            this.tsbWorkStandard.Enabled = this.BatchFileMessages.Count > 0;
            return false;
        }

        /// <summary>
        /// Returns true only when the file was written and the batch was committed. On success both
        /// batch buttons stay disabled until the settings control raises FileSettingsReset, which
        /// enables them again.
        /// </summary>
        private bool ExecuteFile()
        {
            // LoadFileSettings(true) runs here and not inside ExecuteVerify. ValidRecordCount runs
            // only after a verify that returned true, so the counts it reads are current.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled || (!this.LoadFileSettings(true) || !this.ExecuteVerify(true)) || !this.ValidRecordCount())
                return false;
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;
            string fileFolder = this.fc_Control.BatchFileSettings.FileFolder;
            // File slot 0 is named from the batch year, the period, the institution display code,
            // the literal "0" and the current sequence number.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "0", this.fc_Control.BatchFileSettings.SequenceNumber));
            // The folder and the name are joined with a backslash, so a folder that already ends
            // in one gives a doubled separator.
            string fileFolderPath = fileFolder + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            // If the content sets are missing, nothing is committed, no lock is removed and both
            // buttons become usable again.
            if (!this.CreateFileCIHI(fileFolderPath))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }
            // These database updates run only after the file has been written, so a failed write
            // leaves the batch records unchanged.
            ICommands commands = this.fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(commands);
            // The sequence number is updated only after a successful write, so the file just named
            // keeps the number used in its name.
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            // The user's batch lock is released for this care type, institution and date range
            // once the file exists.
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings.CareType, (long)this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
            this.fc_Data.DisplayCreatedFiles(fileFolder, fileFolderPath);
            return true;
        }

        /// <summary>
        /// Syncs the settings from the panel and sets up the batch key without loading any data;
        /// reports and the lock buttons need only this much.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            if (!this.fc_Control.SyncSettings(isCreate))
                return false;
            this.fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Settings sync runs first, then the warn checks, then the error checks; any failure stops
        /// before data is touched. A batch that is already loaded is re-synced rather than loaded
        /// again.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if (!this.SetFileSettings(isCreate) || !this.CheckFileSettingsWarn() || !this.CheckFileSettingsError())
                return false;
            eLoadFile eLoadFile;
            if (this.fc_Data.BatchLoaded)
                eLoadFile = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            else
                eLoadFile = this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings);
            switch (eLoadFile)
            {
                // No and Grouper loads stop the run, and so does Fail below; any other result
                // starts a fresh message collection for the new settings.
                case eLoadFile.No:
                case eLoadFile.Grouper:
                    return false;
                default:
                    if (eLoadFile == eLoadFile.Fail)
                        return false;
                    this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);
                    return true;
            }
        }

        /// <summary>
        /// The checks run in order and the first failure wins: module access, preferred folder,
        /// batch year, facility file (only when IsFileCreate is set), batch locks, then batch
        /// record locks. For a BatchYear of YYYY, the facility file name checked is NACRS_FI_YYYY.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
                return false;
            cFileCreateCommon.ValidModuleWriteAccess();
            return cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings) && cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear) && !(this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) && (cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings) && cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, this.fc_Control.BatchFileSettings));
        }

        /// <summary>
        /// Skipped once the batch is loaded, so repeat runs on the same batch do not show these
        /// prompts again. The facility file is checked here only when IsFileCreate is off;
        /// CheckFileSettingsError covers the case where it is on.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (this.fc_Data.BatchLoaded)
                return true;
            return cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings) && (this.fc_Control.BatchFileSettings.IsFileCreate || cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) && (cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings) && cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings));
        }

        private bool ValidRecordCount()
        {
            // Deletions alone are enough to submit. Without deletions, corrections need at least
            // one valid record, unless the LORLANIXCoder setting parses as true. Example:
            // CountDelete 0, CountCorrect 5, CountValid 0, coder false → the message is shown and
            // false is returned. With CountDelete 2 the result is true whatever the other counts.
            if (this.fc_Data.CountDelete == 0 && (this.fc_Data.CountCorrect == 0 || this.fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Returns true only when both content sets were returned and the file write was called;
        /// the list is cleared first so a rerun does not append to the last file.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            this.FileContentsCIHI.Clear();
            DataSet batchFileContentC = this.fc_Data.GetBatchFileContentC();
            DataSet batchFileContentD = this.fc_Data.GetBatchFileContentD();
            // If either content set is null, no file is written, BatchRecordCount is left as it
            // was and the method returns false.
            if (batchFileContentC != null && batchFileContentD != null)
            {
                int count1 = batchFileContentC.Tables[0].Rows.Count;
                int count2 = batchFileContentD.Tables[0].Rows.Count;
                // The header carries the combined count. Example: 4 C rows and 2 D rows give a
                // header count of "6" and seven lines in the file. The progress maximum matches
                // the rows looped, so the clamp in UpdateProgressBarCreate never triggers here.
                int recordCount = count1 + count2;
                this.fc_Data.BatchRecordCount = recordCount;
                this.progressBar.Value = 0;
                this.progressBar.Maximum = recordCount;
                int progress = 0;
                // The header is always the first line; a one-digit period is zero-padded, so "3"
                // becomes "03".
                this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recordCount.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "0"));
                // Each content set is disposed as soon as its rows are written. All C lines come
                // before all D lines, in row order.
                using (DataSet dataSet = batchFileContentC)
                {
                    foreach (DataRow content in batchFileContentC.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());
                        this.CheckBatchRecordLineC(recordID, content);
                        this.UpdateProgressBarCreate(++progress);
                    }
                }
                using (DataSet dataSet = batchFileContentD)
                {
                    foreach (DataRow row in batchFileContentD.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());
                        this.CheckBatchRecordLineD(recordID, row);
                        this.UpdateProgressBarCreate(++progress);
                    }
                }
                // All lines are written to the target path in one call once every row has been
                // added.
                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
            }
            return batchFileContentC != null && batchFileContentD != null;
        }

        /// <summary>
        /// Builds one output line by joining the row's element columns in a fixed order with no
        /// separators; reordering the Append calls changes the record layout. A null row adds no
        /// line. A DBNull column becomes an empty string through ToString.
        /// </summary>
        private void CheckBatchRecordLineC(long recordID, DataRow content)
        {
            if (content == null)
                return;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(content["ControlElements"].ToString());
            stringBuilder.Append(content["DemographicElements"].ToString());
            stringBuilder.Append(content["AdmissionElements"].ToString());
            stringBuilder.Append(content["DischargeElements"].ToString());
            stringBuilder.Append(content["ProviderElements"].ToString());
            stringBuilder.Append(content["DiagnosisElements"].ToString());
            stringBuilder.Append(content["InterventionElements"].ToString());
            stringBuilder.Append(content["IntervAnaestElements"].ToString());
            stringBuilder.Append(content["BloodElements"].ToString());
            stringBuilder.Append(content["ReproductiveElements"].ToString());
            stringBuilder.Append(content["MISElements"].ToString());
            stringBuilder.Append(content["IntervDateElements"].ToString());
            stringBuilder.Append(content["DischargeElements2"].ToString());
            stringBuilder.Append(content["ClusterElements"].ToString());
            stringBuilder.Append(content["ClinicalElements"].ToString());
            stringBuilder.Append(content["ProjectElements"].ToString());
            stringBuilder.Append(content["MentalElements"].ToString());
            stringBuilder.Append(content["EDElements"].ToString());
            stringBuilder.Append(content["BloodElements2"].ToString());
            stringBuilder.Append(content["EDVSElements"].ToString());
            stringBuilder.Append(content["Fiscal2022Elements"].ToString());
            this.FileContentsCIHI.Add(stringBuilder.ToString());
        }

        /// <summary>
        /// A D row contributes only its ControlElements column as its whole line; a null row adds
        /// no line.
        /// </summary>
        private void CheckBatchRecordLineD(long recordID, DataRow content)
        {
            if (content == null)
                return;
            this.FileContentsCIHI.Add(content["ControlElements"].ToString());
        }

        /// <summary>
        /// Clamps the value to Maximum so that setting ProgressBar.Value cannot throw when more
        /// rows are verified than CountVerify. DoEvents repaints the form during the long loop on
        /// the UI thread.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > this.progressBar.Maximum)
                progress = this.progressBar.Maximum;
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
            this.progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Same clamp and repaint as the verify version; the label text is built from the invalid
        /// count instead of the skip count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
                progress = this.progressBar.Maximum;
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);
            this.progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Gives focus to the first module editor window found in pnlModule, then to its input
        /// field; LoadModule places exactly one there.
        /// </summary>
        private void FocusModule()
        {
            foreach (Control control in (ArrangedElementCollection)this.pnlModule.Controls)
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
        /// Builds the editor and the tool windows only on the first call; later calls return at
        /// once, so the windows and their event handlers are never added twice.
        /// </summary>
        private void LoadModule()
        {
            if (this.IsModuleControlLoaded)
                return;
            // The flag is set before the AddTool calls because each of them returns early while
            // the flag is false.
            this.IsModuleControlLoaded = true;
            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(this.CoreController, this.Module);
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add((Control)moduleSubToolWindow);
            this.AddToolMessages();
            this.AddToolVisitHistory();
            this.AddToolGrouper();
            this.AddToolFieldAudit();
            this.AddToolRecordHistory();
            this.AddToolInterchangeHistory();
            this.AddToolFileCreateHistory();
            // All tool windows are hidden, then only the message list is shown, so it is the tool
            // visible on first load.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Does nothing before LoadModule has run or when cRecordLoad fails. Otherwise it puts the
        /// record into edit mode, verifies it so its messages list fills, focuses the editor and
        /// moves to the field named in the message. An unknown fieldKey leaves focus on the editor.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.Module.IsBatchVerify = false;
            if (!cRecordLoad.Execute(this.Module, recordKey))
                return;
            this.DoEditRecord();
            this.DoVerifyRecord();
            this.FocusModule();
            IField field = this.Module.Fields[fieldKey];
            if (field == null)
                return;
            cFieldNavigate.Move(this.Module.Fields, field, (long)field.FieldDetail.MultipleIndex, occurrence);
        }

        private void DoEditRecord()
        {
            // Edit is not started for an idle record (nothing loaded) or for a deleted one.
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted)
                return;
            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Verifies the record against the batch edit library first. Any system or custom error
        /// goes to cInvalidRequiredFields and the splash dialog never opens. Otherwise the splash
        /// dialog runs modally on the module, and afterwards DoEditRecord puts the record back into
        /// edit mode unless its state is now Idle or Deleted.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
            DateTime now1 = DateTime.Now;
            // Previous messages are closed so that only this verify's results remain in the
            // message list.
            this.Module.Messages.Close();
            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
            DateTime.Now.Subtract(now1);
            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                DateTime now2 = DateTime.Now;
                new fSplash(this.Module).ShowDialog();
                DateTime.Now.Subtract(now2);
                this.DoEditRecord();
            }
        }

        private void DoCancelRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
            cRecordCancel.Execute(this.Module);
        }

        /// <summary>
        /// Re-runs the system verify with the batch edit library on the record in the editor,
        /// replacing its earlier messages.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;
            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
        }

        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }

        /// <summary>
        /// Needs only synced settings, not loaded data; it opens the report picker for the
        /// institution with no module attached.
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;
            cLaunchReportSelect.Execute(this.CoreController, (IModule)null, this.fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "Y"), "File", (DataSet)null);
        }

        /// <summary>
        /// Hides every tool window; the menu handlers call this before showing a single one, so
        /// only one tool fills the panel at a time.
        /// </summary>
        private void HideTools()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        /// <summary>
        /// Each AddTool method builds one window, docks it to fill pnlTools, titles it from the
        /// string resource, binds it to the shared module and adds it to the panel; only the
        /// message list also subscribes to field selection.
        /// </summary>
        private void AddToolMessages()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add((Control)this.fileCreateHistoryToolWindow);
        }

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, (Form)this, 100, 100);
            this.Build();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler sees the keys before child
        /// controls do. Keys: Escape closes; F7 saves; F8 cancels; F10 opens record reports (Shift:
        /// batch reports); F11 verifies the record (Shift: the batch); F12 creates the file.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else
            {
                if (e.KeyCode == Keys.F7)
                {
                    this.DoSaveRecord();
                    return;
                }
                if (e.KeyCode == Keys.F8)
                {
                    this.DoCancelRecord();
                    return;
                }
                if (e.KeyCode == Keys.F10)
                {
                    if (e.Shift)
                        this.DoReportBatch();
                    else
                        this.DoReportRecord();
                }
                else
                {
                    if (e.KeyCode == Keys.F11)
                    {
                        if (e.Shift)
                            this.ExecuteVerify(false);
                        else
                            this.DoVerifyRecord();
                        return;
                    }
                    if (e.KeyCode != Keys.F12)
                        return;
                    this.ExecuteFile();
                }
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while settings are Loaded. The work-standard path sets
            // WorkStandard before closing, so it skips this prompt. Answering No cancels the close
            // and leaves everything in place.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
            }
            else
            {
                // On close, the batch data is reset, any open module is closed and the window
                // layout is stored for the user.
                this.fc_Data.Reset();
                if (this.IsModuleControlLoaded)
                    this.Module.Close();
                cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, (Form)this);
            }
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
        /// Shows the record-lock report for the institution and date range after a login check and
        /// a settings sync.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;
            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        /// <summary>
        /// Clears record locks for the institution and date range; the button is shown only to
        /// users allowed by the constructor check.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
                return;
            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only while settings are Loaded and the last verify left messages. Setting
        /// WorkStandard before Close makes FormClosing skip its own prompt.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null && (this.BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes))
            {
                this.IsWorkStandard = true;
                this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                this.Close();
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

        /// <summary>
        /// The message list window is already bound to the module, so it is only shown. The other
        /// tool items call ShowSubTool first to refresh the window for the current record.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
                return;
            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        private void fc_Control_FileAllowCreate(bool allow)
        {
            this.tsbFileCreate.Enabled = allow;
        }

        /// <summary>
        /// Returns the form to its starting state: both batch buttons enabled, data and messages
        /// cleared, progress zeroed and any open record closed. BatchFileMessages goes back to null
        /// until the next successful LoadFileSettings.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;
            this.fc_Data.Reset();
            this.batchFileMessageList.Clear();
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;
            if (this.IsModuleControlLoaded)
                this.Module.Close();
            this.BatchFileMessages = (cBatchFileMessages)null;
        }

        /// <summary>
        /// Only messages for CurrentNACRS0 open a record. LoadModule runs at most once, and the
        /// flag is checked again afterwards. Focus then moves to whatever control sits first in
        /// pnlModule, even for messages from other modules.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentNACRS0)
            {
                this.LoadModule();
                if (!this.IsModuleControlLoaded)
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                else
                    this.LoadRecord(recordID, fieldKey, occurrence);
            }
            if (this.pnlModule.Controls.Count <= 0)
                return;
            this.pnlModule.Controls[0].Focus();
        }

        /// <summary>
        /// Moves the editor to the field and occurrence named in the selected message; a null
        /// message field or an unknown field key does nothing.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!this.IsModuleControlLoaded || messageField == null)
                return;
            IField field = this.Module.Fields[messageField.FieldKey];
            if (field == null)
                return;
            cFieldNavigate.Move(this.Module.Fields, field, (long)field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
        }

        /// <summary>
        /// Disposes the designer component container with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the batch toolbar on top, settings over the data summary on
        /// the left, progress above a split of the message list and the record editor, with the
        /// tool panel under the editor. It also sets KeyPreview so FormKeyDown_EventHandler
        /// receives the function keys.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(fFileCreateCorrectDeleteNACRS0));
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
            this.fc_Data = new FC_NACRS0_CIHI_CorrectDeleteData();
            this.pnlSettings = new Panel();
            this.fc_Control = new FC_NACRS0_CIHI_CorrectDelete();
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
            ((ISupportInitialize)this.spcMessages).BeginInit();
            this.spcMessages.Panel1.SuspendLayout();
            this.spcMessages.Panel2.SuspendLayout();
            this.spcMessages.SuspendLayout();
            ((ISupportInitialize)this.spcModule).BeginInit();
            this.spcModule.Panel1.SuspendLayout();
            this.spcModule.Panel2.SuspendLayout();
            this.spcModule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.tsEMT.ImageScalingSize = new Size(32, 32);
            this.tsEMT.Items.AddRange(new ToolStripItem[11]
            {
        (ToolStripItem) this.tsbBatchVerify,
        (ToolStripItem) this.tsbFileCreate,
        (ToolStripItem) this.toolStripSeparator2,
        (ToolStripItem) this.tsbBatchReport,
        (ToolStripItem) this.toolStripSeparator3,
        (ToolStripItem) this.tsbChkLock,
        (ToolStripItem) this.tsbClrLock,
        (ToolStripItem) this.toolStripSeparator1,
        (ToolStripItem) this.tsbReset,
        (ToolStripItem) this.toolStripSeparator5,
        (ToolStripItem) this.tsbWorkStandard
            });
            this.tsEMT.Location = new Point(0, 0);
            this.tsEMT.Name = "tsEMT";
            this.tsEMT.Size = new Size(1284, 39);
            this.tsEMT.TabIndex = 2;
            this.tsbBatchVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbBatchVerify.Image = (Image)componentResourceManager.GetObject("tsbBatchVerify.Image");
            this.tsbBatchVerify.ImageTransparentColor = Color.Magenta;
            this.tsbBatchVerify.Name = "tsbBatchVerify";
            this.tsbBatchVerify.Size = new Size(36, 36);
            this.tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            this.tsbFileCreate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbFileCreate.Image = (Image)componentResourceManager.GetObject("tsbFileCreate.Image");
            this.tsbFileCreate.ImageTransparentColor = Color.Magenta;
            this.tsbFileCreate.Name = "tsbFileCreate";
            this.tsbFileCreate.Size = new Size(36, 36);
            this.tsbFileCreate.ToolTipText = "Create File [F12]";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 39);
            this.tsbBatchReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbBatchReport.Image = (Image)componentResourceManager.GetObject("tsbBatchReport.Image");
            this.tsbBatchReport.ImageTransparentColor = Color.Magenta;
            this.tsbBatchReport.Name = "tsbBatchReport";
            this.tsbBatchReport.Size = new Size(36, 36);
            this.tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 39);
            this.tsbChkLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbChkLock.Image = (Image)componentResourceManager.GetObject("tsbChkLock.Image");
            this.tsbChkLock.ImageTransparentColor = Color.Magenta;
            this.tsbChkLock.Name = "tsbChkLock";
            this.tsbChkLock.Size = new Size(36, 36);
            this.tsbChkLock.ToolTipText = "Check Record Locks";
            this.tsbClrLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbClrLock.Image = (Image)componentResourceManager.GetObject("tsbClrLock.Image");
            this.tsbClrLock.ImageTransparentColor = Color.Magenta;
            this.tsbClrLock.Name = "tsbClrLock";
            this.tsbClrLock.Size = new Size(36, 36);
            this.tsbClrLock.ToolTipText = "Clear Record Locks";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            this.tsbReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbReset.Image = (Image)componentResourceManager.GetObject("tsbReset.Image");
            this.tsbReset.ImageTransparentColor = Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new Size(36, 36);
            this.tsbReset.ToolTipText = "Re-set File Status";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 39);
            this.tsbWorkStandard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbWorkStandard.Image = (Image)componentResourceManager.GetObject("tsbWorkStandard.Image");
            this.tsbWorkStandard.ImageTransparentColor = Color.Magenta;
            this.tsbWorkStandard.Name = "tsbWorkStandard";
            this.tsbWorkStandard.Size = new Size(36, 36);
            this.tsbWorkStandard.ToolTipText = "Work in Standard Environment";
            this.pnlLeft.Controls.Add((Control)this.pnlSummary);
            this.pnlLeft.Controls.Add((Control)this.pnlSettings);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 39);
            this.pnlLeft.Margin = new Padding(4, 3, 4, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(323, 819);
            this.pnlLeft.TabIndex = 3;
            this.pnlSummary.Controls.Add((Control)this.fc_Data);
            this.pnlSummary.Dock = DockStyle.Fill;
            this.pnlSummary.Location = new Point(0, 269);
            this.pnlSummary.Margin = new Padding(4, 3, 4, 3);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new Size(323, 550);
            this.pnlSummary.TabIndex = 1;
            this.fc_Data.BatchRecordCount = 0;
            this.fc_Data.BorderStyle = BorderStyle.FixedSingle;
            this.fc_Data.Dock = DockStyle.Fill;
            this.fc_Data.Location = new Point(0, 0);
            this.fc_Data.Margin = new Padding(5, 3, 5, 3);
            this.fc_Data.Name = "fc_Data";
            this.fc_Data.Size = new Size(323, 550);
            this.fc_Data.TabIndex = 0;
            this.pnlSettings.Controls.Add((Control)this.fc_Control);
            this.pnlSettings.Dock = DockStyle.Top;
            this.pnlSettings.Location = new Point(0, 0);
            this.pnlSettings.Margin = new Padding(4, 3, 4, 3);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(323, 269);
            this.pnlSettings.TabIndex = 0;
            this.fc_Control.Dock = DockStyle.Fill;
            this.fc_Control.Location = new Point(0, 0);
            this.fc_Control.Margin = new Padding(5, 3, 5, 3);
            this.fc_Control.Name = "fc_Control";
            this.fc_Control.Size = new Size(323, 269);
            this.fc_Control.TabIndex = 0;
            this.pnlStatus.Controls.Add((Control)this.lblProgress);
            this.pnlStatus.Controls.Add((Control)this.progressBar);
            this.pnlStatus.Dock = DockStyle.Top;
            this.pnlStatus.Location = new Point(323, 39);
            this.pnlStatus.Margin = new Padding(4, 3, 4, 3);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(961, 53);
            this.pnlStatus.TabIndex = 6;
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblProgress.Location = new Point(6, 6);
            this.lblProgress.Margin = new Padding(4, 0, 4, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(128, 13);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(6, 27);
            this.progressBar.Margin = new Padding(4, 3, 4, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(950, 21);
            this.progressBar.TabIndex = 0;
            this.spcMessages.Dock = DockStyle.Fill;
            this.spcMessages.Location = new Point(323, 92);
            this.spcMessages.Margin = new Padding(4, 3, 4, 3);
            this.spcMessages.Name = "spcMessages";
            this.spcMessages.Panel1.Controls.Add((Control)this.batchFileMessageList);
            this.spcMessages.Panel2.Controls.Add((Control)this.spcModule);
            this.spcMessages.Size = new Size(961, 766);
            this.spcMessages.SplitterDistance = 274;
            this.spcMessages.SplitterWidth = 5;
            this.spcMessages.TabIndex = 7;
            this.batchFileMessageList.Dock = DockStyle.Fill;
            this.batchFileMessageList.Location = new Point(0, 0);
            this.batchFileMessageList.Margin = new Padding(5, 3, 5, 3);
            this.batchFileMessageList.Name = "batchFileMessageList";
            this.batchFileMessageList.Size = new Size(274, 766);
            this.batchFileMessageList.TabIndex = 0;
            this.spcModule.Dock = DockStyle.Fill;
            this.spcModule.Location = new Point(0, 0);
            this.spcModule.Margin = new Padding(4, 3, 4, 3);
            this.spcModule.Name = "spcModule";
            this.spcModule.Orientation = Orientation.Horizontal;
            this.spcModule.Panel1.Controls.Add((Control)this.pnlModule);
            this.spcModule.Panel1.Controls.Add((Control)this.toolStrip1);
            this.spcModule.Panel2.Controls.Add((Control)this.pnlTools);
            this.spcModule.Size = new Size(682, 766);
            this.spcModule.SplitterDistance = 583;
            this.spcModule.SplitterWidth = 5;
            this.spcModule.TabIndex = 1;
            this.pnlModule.Dock = DockStyle.Fill;
            this.pnlModule.Location = new Point(0, 39);
            this.pnlModule.Margin = new Padding(4, 3, 4, 3);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new Size(682, 544);
            this.pnlModule.TabIndex = 4;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[7]
            {
        (ToolStripItem) this.tbSave,
        (ToolStripItem) this.tbCancel,
        (ToolStripItem) this.tlStatus,
        (ToolStripItem) this.tbVerify,
        (ToolStripItem) this.tbReports,
        (ToolStripItem) this.toolStripSeparator4,
        (ToolStripItem) this.tbTools
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(682, 39);
            this.toolStrip1.TabIndex = 3;
            this.tbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = (Image)componentResourceManager.GetObject("tbSave.Image");
            this.tbSave.ImageTransparentColor = Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new Size(36, 36);
            this.tbSave.ToolTipText = "Save [F7]";
            this.tbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbCancel.Image = (Image)componentResourceManager.GetObject("tbCancel.Image");
            this.tbCancel.ImageTransparentColor = Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new Size(36, 36);
            this.tlStatus.Alignment = ToolStripItemAlignment.Right;
            this.tlStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tlStatus.Name = "tlStatus";
            this.tlStatus.Size = new Size(102, 36);
            this.tlStatus.Text = "Record State: IDLE";
            this.tbVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbVerify.Image = (Image)componentResourceManager.GetObject("tbVerify.Image");
            this.tbVerify.ImageTransparentColor = Color.Magenta;
            this.tbVerify.Name = "tbVerify";
            this.tbVerify.Size = new Size(36, 36);
            this.tbVerify.ToolTipText = "Record Verify [F11]";
            this.tbReports.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbReports.Image = (Image)componentResourceManager.GetObject("tbReports.Image");
            this.tbReports.ImageTransparentColor = Color.Magenta;
            this.tbReports.Name = "tbReports";
            this.tbReports.Size = new Size(36, 36);
            this.tbReports.ToolTipText = "Report Manager [F10]";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 39);
            this.tbTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbTools.DropDownItems.AddRange(new ToolStripItem[16]
            {
        (ToolStripItem) this.tmuMessageList,
        (ToolStripItem) this.tmuChartInfo,
        (ToolStripItem) this.tmuVisitH,
        (ToolStripItem) this.tmuAssessLinks,
        (ToolStripItem) this.tmuVolumeList,
        (ToolStripItem) this.tmuRequestHist,
        (ToolStripItem) this.tmuDefHist,
        (ToolStripItem) this.tmuChartDef,
        (ToolStripItem) this.tmuGrouper,
        (ToolStripItem) this.tmuZENVAFENRegister,
        (ToolStripItem) this.tmuChartAct,
        (ToolStripItem) this.tmuFieldAuditHist,
        (ToolStripItem) this.tmuRecordHist,
        (ToolStripItem) this.tmuInterfaceHist,
        (ToolStripItem) this.tmuFileHist,
        (ToolStripItem) this.tmuFieldDef
            });
            this.tbTools.Image = (Image)componentResourceManager.GetObject("tbTools.Image");
            this.tbTools.ImageTransparentColor = Color.Magenta;
            this.tbTools.Name = "tbTools";
            this.tbTools.Size = new Size(45, 36);
            this.tbTools.Text = "toolStripDropDownButton1";
            this.tbTools.ToolTipText = "Tools";
            this.tmuMessageList.Name = "tmuMessageList";
            this.tmuMessageList.Size = new Size(219, 22);
            this.tmuMessageList.Text = "Message List";
            this.tmuChartInfo.Name = "tmuChartInfo";
            this.tmuChartInfo.Size = new Size(219, 22);
            this.tmuChartInfo.Text = "Chart Inforrmation";
            this.tmuVisitH.Name = "tmuVisitH";
            this.tmuVisitH.Size = new Size(219, 22);
            this.tmuVisitH.Text = "Visit History";
            this.tmuAssessLinks.Name = "tmuAssessLinks";
            this.tmuAssessLinks.Size = new Size(219, 22);
            this.tmuAssessLinks.Text = "Assessment Links";
            this.tmuVolumeList.Name = "tmuVolumeList";
            this.tmuVolumeList.Size = new Size(219, 22);
            this.tmuVolumeList.Text = "Chart Volume List";
            this.tmuRequestHist.Name = "tmuRequestHist";
            this.tmuRequestHist.Size = new Size(219, 22);
            this.tmuRequestHist.Text = "Request History";
            this.tmuDefHist.Name = "tmuDefHist";
            this.tmuDefHist.Size = new Size(219, 22);
            this.tmuDefHist.Text = "Deficiency History";
            this.tmuChartDef.Name = "tmuChartDef";
            this.tmuChartDef.Size = new Size(219, 22);
            this.tmuChartDef.Text = "Chart Deficiency";
            this.tmuGrouper.Name = "tmuGrouper";
            this.tmuGrouper.Size = new Size(219, 22);
            this.tmuGrouper.Text = "Grouper Calculator";
            this.tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            this.tmuZENVAFENRegister.Size = new Size(219, 22);
            this.tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            this.tmuChartAct.Name = "tmuChartAct";
            this.tmuChartAct.Size = new Size(219, 22);
            this.tmuChartAct.Text = "Chart Activity";
            this.tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            this.tmuFieldAuditHist.Size = new Size(219, 22);
            this.tmuFieldAuditHist.Text = "Field Audit History";
            this.tmuRecordHist.Name = "tmuRecordHist";
            this.tmuRecordHist.Size = new Size(219, 22);
            this.tmuRecordHist.Text = "Record Update History";
            this.tmuInterfaceHist.Name = "tmuInterfaceHist";
            this.tmuInterfaceHist.Size = new Size(219, 22);
            this.tmuInterfaceHist.Text = "Interface Update History";
            this.tmuFileHist.Name = "tmuFileHist";
            this.tmuFileHist.Size = new Size(219, 22);
            this.tmuFileHist.Text = "File Create History";
            this.tmuFieldDef.Name = "tmuFieldDef";
            this.tmuFieldDef.Size = new Size(219, 22);
            this.tmuFieldDef.Text = "Field Definition";
            this.pnlTools.Dock = DockStyle.Fill;
            this.pnlTools.Location = new Point(0, 0);
            this.pnlTools.Margin = new Padding(4, 3, 4, 3);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new Size(682, 178);
            this.pnlTools.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1284, 858);
            this.Controls.Add((Control)this.spcMessages);
            this.Controls.Add((Control)this.pnlStatus);
            this.Controls.Add((Control)this.pnlLeft);
            this.Controls.Add((Control)this.tsEMT);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MinimizeBox = false;
            this.Name = "fFileCreateCorrectDeleteNACRS0";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File Create - Correction/Deletion NACRS0";
            this.tsEMT.ResumeLayout(false);
            this.tsEMT.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.spcMessages.Panel1.ResumeLayout(false);
            this.spcMessages.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.spcMessages).EndInit();
            this.spcMessages.ResumeLayout(false);
            this.spcModule.Panel1.ResumeLayout(false);
            this.spcModule.Panel1.PerformLayout();
            this.spcModule.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.spcModule).EndInit();
            this.spcModule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
