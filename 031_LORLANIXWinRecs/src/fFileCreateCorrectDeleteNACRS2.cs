/*
 * Drives the window that writes a level 2 NACRS Correct/Delete file: the settings come from
 * fc_Control, the batch rows from fc_Data, and the verify results go into BatchFileMessages and
 * the batchFileMessageList. Batch verify (button or Shift+F11) syncs and checks the settings,
 * loads the batch, runs cBatchVerify on each C row and grades the messages it collects. File
 * create (button or F12) reloads the settings, verifies again with prompts, checks the record
 * counts, and writes a header plus one line per C row and per D row. Picking a message builds an
 * editor and its tool windows in the lower split on first use, so the record can be verified and
 * saved there. Module is created on Load, and IsModuleControlLoaded guards every path that touches
 * the editor or the tool windows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateCorrectDeleteNACRS2 : Form
    {
        /// <summary>
        /// Tool windows docked into pnlTools. Each one stays null until LoadModule creates it, so
        /// every use sits behind an IsModuleControlLoaded check.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// Set to true only when the user agrees to leave for the standard environment; it stays
        /// readable through the public getter after the form closes.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Messages collected during batch verify. Null until LoadFileSettings succeeds, replaced
        /// on every successful load, and set back to null by fc_Control_FileSettingsReset.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        /// <summary>
        /// Supplies the user, profile, string resources and module factory used across the form.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Settings passed in by the caller and handed to fc_Control.Initialize in Build; all later
        /// code reads the live settings from fc_Control.BatchFileSettings instead.
        /// </summary>
        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        /// <summary>
        /// Editor module for CurrentNACRS2 records, created in Build when the form loads and null
        /// before that. BatchVerify turns its IsBatchVerify flag on, and LoadRecord turns it off.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Lines of the file being built: the control header first, then the C lines, then the D
        /// lines.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }

        /// <summary>
        /// Set once by LoadModule and never cleared, so the editor panel and tool windows are built
        /// only the first time a message record is selected.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public fFileCreateCorrectDeleteNACRS2(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // The controls must exist before the statements below change their text and
            // visibility.
            this.InitializeComponent();

            this.IsWorkStandard = false;

            this.BatchFileMessages = null;

            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;
            this.Module = null;
            this.FileContentsCIHI = new List<string>();
            this.IsModuleControlLoaded = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            // Replaces the caption set in the designer part of the class.
            this.Text = " WinRecs Tools - NACRS - Level: 2 File Create - Correct/Delete ";

            // Clear Record Locks is shown to coders, or when the ClearRecordLock profile value is
            // exactly "1"; any other value hides it.
            this.tsbClrLock.Visible = (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder || (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1"));
            // Reset is hidden for every user.
            this.tsbReset.Visible = false;

            // Stays disabled until a batch verify ends with at least one message in the list.
            this.tsbWorkStandard.Enabled = false;

            // The record state label stays hidden on this form.
            this.tlStatus.Visible = false;
           
            // Menu captions come from the string resources and override the designer text.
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

            // Record Update History appears only when the AccessUpdateHistory profile value parses
            // as true.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // Read access for each module is looked up in the user's operation table, and a value
            // of No hides the linked menu items.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            // Chart Deficiency is hidden here too when Release Information read access is No,
            // whatever the Chart Deficiency access allowed.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            // These hides run after the access checks and are unconditional, so all nine items end
            // up hidden whatever those checks decided. Only Message List, Visit History, Grouper,
            // Field Audit, Record History (which depends on the profile), Interface History and
            // File Create History can show.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;

            // Build runs in the Load handler rather than here, so the module is created only once
            // the form starts loading.
            Load += this.FormLoad_EventHandler;

            // KeyPreview is set in the designer, so the form receives key presses before its child
            // controls do.
            KeyDown += this.FormKeyDown_EventHandler;
            FormClosing += this.FormClosing_EventHandler;

            // Each batch button calls the same method as its keyboard shortcut in
            // FormKeyDown_EventHandler.
            tsbBatchVerify.Click += this.tsbBatchVerify_Click;
            tsbFileCreate.Click += this.tsbFileCreate_Click;
            tsbBatchReport.Click += this.tsbBatchReport_Click;
            tsbChkLock.Click += this.tsbChkLock_Click;
            tsbClrLock.Click += this.tsbClrLock_Click;
            tsbReset.Click += this.tsbReset_Click;
            tsbWorkStandard.Click += this.tsbWorkStandard_Click;

            tbSave.Click += this.tbSave_Click;
            tbCancel.Click += this.tbCancel_Click;
            tbVerify.Click += this.tbVerify_Click;
            tbReports.Click += this.tbReports_Click;

            // Click handlers are wired only for the seven menu items that can be visible.
            tmuMessageList.Click += this.tmuMessageList_Click;
            tmuVisitH.Click += this.tmuVisitH_Click;
            tmuGrouper.Click += this.tmuGrouper_Click;
            tmuFieldAuditHist.Click += this.tmuFieldAuditHist_Click;
            tmuRecordHist.Click += this.tmuRecordHist_Click;
            tmuInterfaceHist.Click += this.tmuInterfaceHist_Click;
            tmuFileHist.Click += this.tmuFileHist_Click;

            // When fc_Control raises FileSettingsReset, the data, messages and module state are
            // cleared; a selection in the message list opens that record in the editor.
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);
        }

        #region Main Processes

        /// <summary>
        /// Creates the module with the user's role and the CurrentNACRS2 id, then initializes the
        /// settings control with the caller's settings. It is called once, from the Load handler.
        /// </summary>
        private void Build()
        {
            Module = CoreController.CreateModule(eModuleOwner.Module, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS2);
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        /// <summary>
        /// Shared by batch verify (isCreate false) and file create (isCreate true). It returns
        /// BatchVerify's result, or false without verifying when the user is not logged in, the
        /// verify button is disabled, loading fails or no C data set exists.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            // Called before the guards below, so it runs even when the verification is then
            // refused.
            this.fc_Control.CheckCompleteReverify();

            // Because && binds tighter than ||, LoadFileSettings runs only when isCreate is false;
            // ExecuteFile has already loaded the settings before it calls here. The null
            // BatchDataSetC check applies in both modes.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.tsbBatchVerify.Enabled || (!isCreate && !LoadFileSettings(isCreate) || fc_Data.BatchDataSetC == null))
            {
                return false;
            }

            // The button stays disabled for the whole run, so the Enabled check above turns away
            // clicks or Shift+F11 handled by DoEvents during the loop.
            this.tsbBatchVerify.Enabled = false;
            // Relies on LoadFileSettings having created BatchFileMessages. Clearing drops anything
            // left over from an earlier verify.
            BatchFileMessages.Clear();

            this.progressBar.Value = 0;
            // The bar's range is CountVerify, but BatchVerify advances once per row of
            // BatchDataSetC. UpdateProgressBarVerify clamps any step that passes the maximum.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            bool value = this.BatchVerify(isCreate);

            // Re-enabled whatever the result was.
            this.tsbBatchVerify.Enabled = true;

            return value;
        }

        /// <summary>
        /// Verifies each row of the C data set through cBatchVerify, collects the messages in
        /// BatchFileMessages, and then grades the batch. A true result lets the caller go on:
        /// either no grade was set, or during file create the user chose not to review. A false
        /// result leaves the messages listed for review.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;
            Module.IsBatchVerify = true;

            foreach (DataRow row in fc_Data.BatchDataSetC.Tables[0].Rows)
            {
                // fc_Data.BatchKey is parsed into a Guid for each row; the Guid constructor throws
                // FormatException when the text is not in a Guid format.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // The stored IsValid and IsCustomValid values become enums, and fall back to Idle
                // when a value does not parse.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum(row["IsCustomValid"].ToString(), eVerifyType.Idle));

                // Each record goes through with its parsed RecordID, the batch settings, the
                // shared message collection and the shared Module.
                cBatchVerify.Execute(batchKey, verifyType, fc_Control.BatchFileSettings, this.BatchFileMessages, this.Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));
                this.UpdateProgressBarVerify(++progress);
            }

            // Called once after all rows, not once per row.
            fc_Data.SetBatchValidCount();

            // The checks run in order and the first match wins. A coder with any message gets
            // LORLANIXCoder. Warn is tested before Error, so a Warning system type with an
            // EMTCritical EMT type yields Warn. Combinations matched by none of the tests stay
            // Pass.
            eVerifyFile verifyFile = eVerifyFile.Pass;

            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder && (this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
            {
                verifyFile = eVerifyFile.LORLANIXCoder;
            }
            else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
            {
                verifyFile = eVerifyFile.Warn;
            }
            else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Information || this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.Information || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical)
            {
                verifyFile = eVerifyFile.Error;
            }

            // Only file create asks the user. Answering No returns true, so file create goes on;
            // answering Yes falls through to the branch below, which lists the messages and
            // returns false, so no file is written.
            if (isCreate)
            {
                if (verifyFile == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyFile == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyFile == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // Batch verify with any grade other than Pass also lands in the review branch.
            if (verifyFile == eVerifyFile.Pass)
            {
                return true;
            }
            else
            {
                // The label, the message list and the Work in Standard button are updated
                // together, and the button is enabled only when the list holds at least one
                // message.
                this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
                this.batchFileMessageList.Build(CoreController, this.BatchFileMessages);
                this.tsbWorkStandard.Enabled = (this.BatchFileMessages.Count > 0);

                return false;
            }
        }

        /// <summary>
        /// Guards run in this order: login, both batch buttons enabled, LoadFileSettings(true),
        /// ExecuteVerify(true) with its prompts, then ValidRecordCount. The first one that returns
        /// false stops the create with nothing written.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled || !this.LoadFileSettings(true) || !this.ExecuteVerify(true) || !this.ValidRecordCount())
            {
                return false;
            }

            // After a successful create both buttons stay disabled until
            // fc_Control_FileSettingsReset turns them back on. They are restored here only when
            // the write fails.
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            string fileFolder = this.fc_Control.BatchFileSettings.FileFolder;
            // File name slot 0 is built from the batch year, the period, the display institution,
            // the fixed value "2" also passed to the header, and the current sequence number.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "2", this.fc_Control.BatchFileSettings.SequenceNumber));

            // The full path is the folder, a backslash, then the name held in slot 0.
            string fileCreateName = fileFolder + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            if (!this.CreateFileCIHI(fileCreateName))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }

            // The batch record commands run only after the file has been written, so a failed
            // write leaves the records as they were.
            ICommands commands = fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // The sequence number advances only after a successful write, so the next file gets a
            // new name. Then this user's batch lock for the NACRS range is removed.
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings.CareType, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            this.fc_Data.DisplayCreatedFiles(fileFolder, fileCreateName);
            return true;
        }

        /// <summary>
        /// Sets the File Settings
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            if (!this.fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            // The batch key is set up only after the settings sync succeeds; BatchVerify later
            // parses it into a Guid.
            fc_Data.SetUpBatchKey();
            return true;
        }

        /// <summary>
        /// Loads the specified parameters when the file settings changes
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            // Short-circuit order: settings sync first, then the warning checks, then the error
            // checks. A false from any step skips the steps after it.
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
            {
                return false;
            }

            eLoadFile loadFile;

            // A batch that is already loaded is synced to the current settings; otherwise it is
            // loaded fresh through the module's controller.
            if (fc_Data.BatchLoaded)
            {
                loadFile = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                loadFile = fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);
            }

            // No, Grouper and Fail all return false; any other result goes on.
            switch (loadFile)
            {
                case eLoadFile.No:
                    return false;

                case eLoadFile.Grouper:
                    return false;
            }

            if (loadFile == eLoadFile.Fail)
            {
                return false;
            }

            // Every successful load builds a new message collection bound to the current settings,
            // replacing any earlier one.
            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
            return true;
        }

        /// <summary>
        /// Performs error checks
        /// </summary>
        private bool CheckFileSettingsError()
        {
            // The checks run in order, and the first one that fails returns false and skips the
            // rest.
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // File Create Only
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "NACRS_FI_" + fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // Batch-level locks are checked for this user and module type before the record-level
            // locks for the same settings.
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Performs error checks for warnings
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            // The warning checks run only before the first batch load. Once fc_Data holds a batch,
            // later loads skip them and go straight to the error checks.
            if (fc_Data.BatchLoaded)
            {
                return true;
            }
            
            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Verify Only
            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "NACRS_FI_" + fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // The facility file check above, against NACRS_FI_ plus the batch year, covers
            // verify-only runs and only before the first load; file create runs the same check in
            // CheckFileSettingsError on every load.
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
        /// Validates the record count
        /// </summary>
        private bool ValidRecordCount()
        {
            // Any deletion record is enough to submit. Otherwise the batch fails when there are no
            // corrections, or when none is valid and the coder setting is false. For example, 0
            // deletions, 5 corrections and 0 valid fails unless LORLANIXCoder parses as true.
            if (fc_Data.CountDelete == 0)
            {
                if (fc_Data.CountCorrect == 0 || (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder)))
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no valid records to submit within the selected criteria");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Create the batch file
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // Cleared so that a retry after a failed write does not append to the old lines.
            this.FileContentsCIHI.Clear();
            // The content for the C lines and for the D lines is fetched as two separate data
            // sets.
            DataSet batchDataSetC = fc_Data.GetBatchFileContentC();
            DataSet batchDataSetD = fc_Data.GetBatchFileContentD();

            // If either content set is null, no header or lines are written and no file is
            // created, and the method returns false.
            if (batchDataSetC != null && batchDataSetD != null)
            {
                int batchDataCountC = batchDataSetC.Tables[0].Rows.Count;
                int batchDataCountD = batchDataSetD.Tables[0].Rows.Count;
                // Total number of lines after the header. For 3 C rows and 2 D rows, batchDataAll
                // is 5: the header carries "5", the bar runs to 5 and the file gets 6 lines.
                int batchDataAll = batchDataCountC + batchDataCountD;

                // The data panel's record count shows the same total.
                fc_Data.BatchRecordCount = batchDataAll;

                this.progressBar.Value = 0;
                this.progressBar.Maximum = batchDataAll;

                int progress = 0;

                // The period is padded on the left to two characters, so "3" becomes "03"; a
                // period that is already two or more characters long is unchanged.
                this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), batchDataAll.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "2"));

                // using disposes each data set once its rows have been written.
                using (batchDataSetC)
                {
                    foreach (DataRow row in batchDataSetC.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        // recordID is passed along but the line is built only from the row.
                        this.CheckBatchRecordLineC(recordID, row);
                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                using (batchDataSetD)
                {
                    foreach (DataRow row in batchDataSetD.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        this.CheckBatchRecordLineD(recordID, row);
                        // progress carries over from the C rows to the D rows, so the bar ends at
                        // batchDataAll.
                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                // Writes the header and all lines to the path passed in, only when both data sets
                // were present.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }

            // True exactly when both data sets were present and the write was attempted.
            return batchDataSetC != null && batchDataSetD != null;
        }

        #region File Create - File Contents

        /// <summary>
        /// Gets the Content of C Lines
        /// </summary>
        private void CheckBatchRecordLineC(long recordID, DataRow content)
        {
            // A null row adds no line to the file.
            if (content == null)
            {
                return;
            }

            // Joins 21 element columns in a fixed order with no separator. That order sets the
            // layout of every C line, so adding or moving a column changes the file format.
            StringBuilder newRecordC = new StringBuilder();

            newRecordC.Append(content["ControlElements"].ToString());
            newRecordC.Append(content["DemographicElements"].ToString());
            newRecordC.Append(content["AdmissionElements"].ToString());
            newRecordC.Append(content["DischargeElements"].ToString());
            newRecordC.Append(content["ProviderElements"].ToString());
            newRecordC.Append(content["DiagnosisElements"].ToString());
            newRecordC.Append(content["InterventionElements"].ToString());
            newRecordC.Append(content["IntervAnaestElements"].ToString());
            newRecordC.Append(content["BloodElements"].ToString());
            newRecordC.Append(content["ReproductiveElements"].ToString());
            newRecordC.Append(content["MISElements"].ToString());
            newRecordC.Append(content["IntervDateElements"].ToString());
            newRecordC.Append(content["DischargeElements2"].ToString());
            newRecordC.Append(content["ClusterElements"].ToString());
            newRecordC.Append(content["ClinicalElements"].ToString());
            newRecordC.Append(content["ProjectElements"].ToString());
            newRecordC.Append(content["MentalElements"].ToString());
            newRecordC.Append(content["EDElements"].ToString());
            newRecordC.Append(content["BloodElements2"].ToString());
            newRecordC.Append(content["EDVSElements"].ToString());
            newRecordC.Append(content["Fiscal2022Elements"].ToString());

            FileContentsCIHI.Add(newRecordC.ToString());
        }

        /// <summary>
        /// Gets the Content of D Lines
        /// </summary>
        private void CheckBatchRecordLineD(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            // A D line is only the row's control elements.
            FileContentsCIHI.Add(content["ControlElements"].ToString());
        }

        #endregion

        /// <summary>
        /// Update the Progress Bar
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            // Clamping keeps Value within Maximum, because ProgressBar throws
            // ArgumentOutOfRangeException for a larger value. With Maximum 10 and 12 rows, steps
            // 11 and 12 both show 10.
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            // The label text is built from the progress, the maximum and fc_Data.CountSkip.
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, fc_Data.CountSkip);
            this.progressBar.Value = progress;

            // DoEvents repaints the bar and label during the loop. It also handles queued input,
            // but the batch buttons are disabled first, so their clicks, Shift+F11 and F12 fail
            // the Enabled checks.
            Application.DoEvents();
        }

        /// <summary>
        /// Update the Progress Bar
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            // Create progress reports fc_Data.CountInvalid in place of the skip count.
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, fc_Data.CountInvalid);
            this.progressBar.Value = progress;

            Application.DoEvents();
        }

        #endregion

        #region Module

        /// <summary>
        /// Finds the module window and sets focus to be the first field
        /// </summary>
        private void FocusModule()
        {
            // Only the first ModuleSubToolWindow found in pnlModule gets control focus and then
            // its own input focus.
            foreach (Control control in this.pnlModule.Controls)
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
        /// Loads the module control
        /// </summary>
        private void LoadModule()
        {
            if (this.IsModuleControlLoaded)
            {
                return;
            }

            // The flag must be set before the tool windows are added, because each AddTool method
            // returns at once while it is false; moving this line below them would leave every
            // tool window null.
            this.IsModuleControlLoaded = true;

            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;

            moduleSubToolWindow.Text = Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(CoreController, Module);

            // The panel is cleared so that the editor is its only control.
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add(moduleSubToolWindow);

            this.AddToolMessages();
            this.AddToolVisitHistory();
            this.AddToolGrouper();
            this.AddToolFieldAudit();
            this.AddToolRecordHistory();
            this.AddToolInterchangeHistory();
            this.AddToolFileCreateHistory();

            // All the tools are created visible; after HideTools only the message list shows.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Loads the specified Record in the Module with the Field Key at a given Occurrence
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            // Does nothing until LoadModule has run.
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Takes the shared module out of the batch mode that BatchVerify set.
            this.Module.IsBatchVerify = false;

            // If the record fails to load, no edit, verify or navigation happens.
            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            // The record is put into edit first and then verified, so its messages reflect the
            // opened state; focus and field navigation follow.
            this.DoEditRecord();
            this.DoVerifyRecord();

            this.FocusModule();

            // A field key the module does not know leaves the focus at the first input field.
            IField field = this.Module.Fields[fieldKey];

            if (field != null)
            {
                // Moves to the requested occurrence of the field, using the field's MultipleIndex.
                cFieldNavigate.Move(this.Module.Fields, field, (long)field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        /// <summary>
        /// Puts the Module and Record at edit
        /// </summary>
        private void DoEditRecord()
        {
            // Only a record that is neither Idle nor already in Edit is put into edit, so repeated
            // calls do nothing.
            if (!this.IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        /// <summary>
        /// Checks the Module and Record for verification issues and saves
        /// </summary>
        private void DoSaveRecord()
        {
            if (!this.IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            DateTime timeCharting = DateTime.Now;

            // Earlier messages are closed before verifying, so the result reflects only this run.
            Module.Messages.Close();
            // The edit library comes from the batch settings, and the result decides whether the
            // save is blocked or goes ahead.
            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);

            TimeSpan span = DateTime.Now.Subtract(timeCharting);

            // An error from either the system or the EMT verification stops the save and calls
            // cInvalidRequiredFields instead.
            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                timeCharting = DateTime.Now;

                // fSplash is shown modally with the module. This method waits until it closes and
                // then puts the record back into edit.
                fSplash splash = new fSplash(Module);
                splash.ShowDialog();

                span = DateTime.Now.Subtract(timeCharting);

                this.DoEditRecord();
            }
        }

        /// <summary>
        /// Cancels the changes to the current record
        /// </summary>
        private void DoCancelRecord()
        {
            // There is nothing to cancel while the module is not loaded or the record is Idle.
            if (!this.IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(Module);
        }

        /// <summary>
        /// Checks the Module and Record for verification issues
        /// </summary>
        private void DoVerifyRecord()
        {
            if (!this.IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // Same verification as DoSaveRecord, without the save step.
            Module.Messages.Close();
            cRecordVerifySystem.Execute(Module, Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
        }

        /// <summary>
        /// Shows the report view for the current record
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        /// <summary>
        /// Launches the report selection for the batch
        /// </summary>
        private void DoReportBatch()
        {
            // Only the settings are synced and no batch is loaded, so batch reports work before
            // any verify.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "Y"), "File", null);
        }

        #endregion

        #region Tools

        /// <summary>
        /// Hides all the open tool windows
        /// </summary>
        private void HideTools()
        {
            // Before LoadModule runs the tool fields are null, and this guard keeps them from
            // being touched.
            if (!this.IsModuleControlLoaded)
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
        /// Adds the Message Tool Window
        /// </summary>
        private void AddToolMessages()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // The message tool is the only tool that subscribes to a selection event; picking a
            // message field moves the editor to that field.
            this.messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;

            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);

            // The sub tool is created and activated for the shared Module before the window is
            // docked into pnlTools.
            this.messageToolWindow.CreateSubTool(Module);
            this.messageToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        /// <summary>
        /// Adds the Visit History Tool Window
        /// </summary>
        private void AddToolVisitHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;

            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            // Same create-then-activate order as the message tool, against the same Module.
            this.visitHistoryToolWindow.CreateSubTool(Module);
            this.visitHistoryToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        /// <summary>
        /// Adds the Grouper Tool Window
        /// </summary>
        private void AddToolGrouper()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.grouperToolWindow = new GrouperToolWindow("grouper", CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;

            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            // The grouper tool is bound to the same Module as the editor.
            this.grouperToolWindow.CreateSubTool(Module);
            this.grouperToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        /// <summary>
        /// Adds the Field Audit History Tool Window
        /// </summary>
        private void AddToolFieldAudit()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;

            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            this.fieldAuditToolWindow.CreateSubTool(Module);
            this.fieldAuditToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        /// <summary>
        /// Adds the Record History Tool Window
        /// </summary>
        private void AddToolRecordHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;

            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            this.recordHistoryToolWindow.CreateSubTool(Module);
            this.recordHistoryToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        /// <summary>
        /// Adds the Interface History Tool Window
        /// </summary>
        private void AddToolInterchangeHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;

            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            this.interchangeHistoryToolWindow.CreateSubTool(Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        /// <summary>
        /// Adds the File Create History Tool Window
        /// </summary>
        private void AddToolFileCreateHistory()
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;

            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            this.fileCreateHistoryToolWindow.CreateSubTool(Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(Module);

            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Sets the form on the primary monitor
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // The saved screen placement is restored first; then Build creates the module and
            // initializes the settings control.
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
            this.Build();
        }

        /// <summary>
        /// Form Key Down Event Handler
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            // Esc closes, F7 saves, F8 cancels, F10 reports (Shift for the batch), F11 verifies
            // (Shift for the batch) and F12 creates the file; other keys are left alone.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DoSaveRecord();
            }
            else if (e.KeyCode == Keys.F8)
            {
                this.DoCancelRecord();
            }
            else if (e.KeyCode == Keys.F10)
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
            else if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                {
                    // Shift+F11 takes the same path as the Batch Verify button, including its
                    // Enabled check.
                    this.ExecuteVerify(false);
                }
                else
                {
                    this.DoVerifyRecord();
                }
            }
            else if (e.KeyCode == Keys.F12)
            {
                // F12 takes the same path as the Create File button.
                this.ExecuteFile();
            }
        }

        /// <summary>
        /// Form Closing Event Handler
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // Only loaded settings trigger the prompt, and answering No cancels the close and
            // skips all the cleanup below. After tsbWorkStandard_Click the status is WorkStandard,
            // so that path closes without a second prompt.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The data is reset and the module closed before the window placement is saved.
            fc_Data.Reset();

            if (this.IsModuleControlLoaded)
            {
                this.Module.Close();
            }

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

        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            // Login and the settings sync must both succeed before the locks for the institution
            // and date range are shown.
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !this.SetFileSettings(false))
            {
                return;
            }

            // Locks are cleared for the institution and date range from the synced settings.
            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the current file select options and allows the user to go to the standard work environment
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // Four conditions must all hold: the settings are loaded, the messages exist, there is
            // at least one message, and the user answers Yes. Otherwise nothing changes.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null && this.BatchFileMessages.Count > 0 && cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
            {
                this.IsWorkStandard = true;
                // Changing the status before Close stops FormClosing_EventHandler from asking
                // again.
                this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                this.Close();
            }
        }

        /// <summary>
        /// Saves the current record
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e)
        {
            this.DoSaveRecord();
        }

        /// <summary>
        /// Cancels the current record
        /// </summary>
        private void tbCancel_Click(object sender, EventArgs e)
        {
            this.DoCancelRecord();
        }

        /// <summary>
        /// Verifies the current record
        /// </summary>
        private void tbVerify_Click(object sender, EventArgs e)
        {
            this.DoVerifyRecord();
        }

        /// <summary>
        /// Shows the reports for the current record
        /// </summary>
        private void tbReports_Click(object sender, EventArgs e)
        {
            this.DoReportRecord();
        }

        /// <summary>
        /// Shows Message List
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            // The menu handlers do nothing until a record has been opened from the message list.
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        /// <summary>
        /// Shows Visit History
        /// </summary>
        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            // ShowSubTool refreshes the tool for the current module before it becomes the only
            // visible tool.
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Shows Grouper Calculator
        /// </summary>
        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        /// <summary>
        /// Views Field Audit History
        /// </summary>
        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        /// <summary>
        /// Views Record Update History
        /// </summary>
        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Views Interface History
        /// </summary>
        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// Views File Create History
        /// </summary>
        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            this.HideTools();

            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Enables or Disables the Batch File Create Button
        /// </summary>
        private void fc_Control_FileAllowCreate(bool allow)
        {
            this.tsbFileCreate.Enabled = allow;
        }

        /// <summary>
        /// Reset all controls
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            // Re-enables the batch buttons, including after a successful create left them
            // disabled.
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            fc_Data.Reset();
            this.batchFileMessageList.Clear();

            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;

            // The module is closed only if the editor was built. IsModuleControlLoaded stays true,
            // so the editor and tools remain for the next record.
            if (IsModuleControlLoaded)
            {
                this.Module.Close();
            }

            // The next LoadFileSettings creates a new collection.
            this.BatchFileMessages = null;
        }

        /// <summary>
        /// Batch File Message List selects a record handler
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // Only records of the CurrentNACRS2 module are opened; other module ids only move the
            // focus.
            if (moduleID == eModuleID.CurrentNACRS2)
            {
                this.LoadModule();

                if (!this.IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Critical, "Failed to load record, module is not set up");
                }
                else
                {
                    this.LoadRecord(recordID, fieldKey, occurrence);
                }
            }

            // Focus goes to the first control in the panel whenever there is one, even for other
            // module ids.
            if (this.pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }

        /// <summary>
        /// Finds the Messages that has been selected
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            // Selections without a field, or made before the editor exists, are ignored.
            if (!this.IsModuleControlLoaded || messageField == null)
            {
                return;
            }

            IField field = this.Module.Fields[messageField.FieldKey];

            if (field != null)
            {
                // Same navigation as LoadRecord, using the message's occurrence number.
                cFieldNavigate.Move(this.Module.Fields, field, (long)field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        #endregion
    }
}
