/*
 * Verifies a batch of NACRS correction and deletion records and writes them to a submission file,
 * in a form that links a settings control (fc_Control) with a data control (fc_Data). The settings
 * control syncs and checks the batch settings. The data control loads the batch and supplies
 * counts, file contents and record update commands. Batch verify runs each loaded row through
 * cBatchVerify and collects the results in BatchFileMessages. File create reloads the settings and
 * verifies again, then writes a header line followed by one line per correction row and one per
 * deletion row, updates the records, advances the sequence number and removes the batch lock.
 * Choosing a message row loads a module editor on first use, with tool windows beneath it, so a
 * single record can be edited and verified again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.ModuleManagement;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateCorrectDeleteNACRS1 : Form
    {
        /// <summary>
        /// Tool windows created once by LoadModule and shown one at a time in pnlTools. They stay
        /// null until the module control is loaded, which is why every method that touches them
        /// first checks IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// Stores the controller and the incoming settings and sets the starting state. It then
        /// localises the menu text, applies profile and access rules to button and menu visibility,
        /// and wires the handlers. No module is created here; Build does that on Load.
        /// </summary>
        public fFileCreateCorrectDeleteNACRS1(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();

            IsWorkStandard = false;
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            Module = null;
            FileContentsCIHI = new List<string>();
            IsModuleControlLoaded = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            Text = " WinRecs Tools - NACRS - Level: 1 File Create - Correct/Delete ";

            // The clear-lock button shows for a LORLANIX coder, or when the ClearRecordLock
            // profile element is exactly "1"; any other value hides it.
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            tsbReset.Visible = false;
            // Work-standard stays disabled until a batch verify leaves at least one message in the
            // list, which happens at the end of BatchVerify.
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

            // Record history visibility follows the AccessUpdateHistory profile element as parsed
            // by cCommonMethods.ParseBoolean.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // Each check compares the user's Read access on a module against No. Nothing below
            // sets Visible back to true, so an item hidden here stays hidden.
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

            // This block runs after the access checks and hides these items unconditionally, so
            // the checks above make no difference to them. The only items that can show are
            // message list, visit history, grouper, field audit, record history (which also
            // depends on the profile flag), interface history and file history.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Click handlers are attached only to the seven menu items that can show.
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
            // A settings reset raised by fc_Control clears the batch, the messages and the
            // progress display here. A message row picked in the list loads that record into the
            // module editor.
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;
        }

        /// <summary>
        /// Set to true only by the work-standard button just before it closes the form, so a caller
        /// can tell that kind of close from any other.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Null until LoadFileSettings succeeds, and set back to null on a settings reset.
        /// ExecuteVerify and BatchVerify use it without a null check and rely on settings having
        /// been loaded first.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// Lines of the file being built, with the header first. It is cleared at the start of each
        /// create.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        /// <summary>
        /// Guards every use of Module's editor and of the tool windows. It is set once in
        /// LoadModule and never cleared in this form.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// Called from the Load handler. It creates the CurrentNACRS1 module for the user's role
        /// under the FileCreateBatch owner, then initialises the settings control with the
        /// controller and the settings given to the constructor.
        /// </summary>
        private void Build()
        {
            Module = CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS1);

            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        // Verify
        private bool ExecuteVerify(bool isCreate)
        {
            // Runs before any guard, so it happens even when one of the checks below stops the
            // verify.
            fc_Control.CheckCompleteReverify();

            // The checks short-circuit from left to right: login, then the enabled state of the
            // verify button, which blocks a second run started by key while one is in progress. A
            // plain batch verify loads the settings here. In create mode ExecuteFile has already
            // loaded them, so that step is skipped. A missing correction dataset also stops the
            // verify.
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled || (!isCreate && !LoadFileSettings(isCreate)) || fc_Data.BatchDataSetC == null)
            {
                return false;
            }

            // The button stays disabled for the whole loop; DoEvents in the progress update keeps
            // the form responsive, and this prevents a second verify from starting in the
            // meantime.
            tsbBatchVerify.Enabled = false;
            // Messages from earlier runs are cleared so that the result reflects only this pass.
            // The progress maximum comes from CountVerify.
            BatchFileMessages.Clear();
            progressBar.Value = 0;
            progressBar.Maximum = fc_Data.CountVerify;

            bool status = BatchVerify(isCreate);

            tsbBatchVerify.Enabled = true;
            return status;
        }

        private bool BatchVerify(bool isCreate)
        {
            // Returns true when the batch passes, or, in create mode, when the user declines to
            // review the messages. Returns false once the messages have been put in the list,
            // which also stops a file create.
            int progress = 0;
            eVerifyFile verifyResult;

            // Marks the module as running a batch verify; LoadRecord clears this flag before it
            // loads a single record.
            Module.IsBatchVerify = true;
            // Every row of the first table in BatchDataSetC is verified, and the progress counter
            // moves up once per row.
            foreach (DataRow row in fc_Data.BatchDataSetC.Tables[0].Rows)
            {
                // The batch key string is parsed on each row. A key that is not a valid Guid
                // format makes the Guid constructor throw.
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // The stored IsValid and IsCustomValid column values are parsed into eVerifyType
                // values, falling back to Idle when a value does not parse. These give the
                // record's previous system and custom verify results.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row[BatchColumnNameC.IsValid.ToString()].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row[BatchColumnNameC.IsCustomValid.ToString()].ToString(), eVerifyType.Idle));

                // Each record's messages are added to the shared BatchFileMessages, so the major
                // message types checked below reflect the whole batch.
                cBatchVerify.Execute(batchKey, verifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(row[BatchColumnNameC.RecordID.ToString()].ToString()));

                UpdateProgressBarVerify(++progress);
            }

            // The valid count is recomputed after the loop, so ValidRecordCount sees the results
            // of this pass.
            fc_Data.SetBatchValidCount();

            verifyResult = eVerifyFile.Pass;
            // The checks run in this order. A coder with any non-blank major message gets
            // LORLANIXCoder whatever the severity. Otherwise Warn (system Warn or EMT Caution) wins
            // over Error, so a batch holding both is reported as Warn. Any other major type leaves
            // Pass.
            if ((CoreController.CoreControlDetail.User.IsLORLANIXCoder && (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)))
            {
                verifyResult = eVerifyFile.LORLANIXCoder;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
            {
                verifyResult = eVerifyFile.Warn;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
            {
                verifyResult = eVerifyFile.Error;
            }

            // In create mode a non-Pass result asks whether to review. Answering No returns true
            // and the file goes ahead; for Error the prompt says only verified records are
            // written. Answering Yes falls through, shows the list and returns false, which stops
            // the create.
            if (isCreate)
            {
                if (verifyResult == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyResult == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyResult == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // A clean batch returns here without touching the message list.
            if (verifyResult == eVerifyFile.Pass)
            {
                return true;
            }

            // The label switches to the errors-or-warnings-found text, the message list is rebuilt
            // from this run, and work-standard is enabled when any message exists.
            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            batchFileMessageList.Build(CoreController, BatchFileMessages);
            tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            return false;
        }

        private bool ExecuteFile()
        {
            // Each guard runs only if the ones before it passed, so the settings dialogs, the
            // verify and the record-count message appear in that order. A failure at any step
            // returns before any button state changes.
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbFileCreate.Enabled || !tsbBatchVerify.Enabled || !LoadFileSettings(true) || !ExecuteVerify(true) || !ValidRecordCount())
            {
                return false;
            }

            // On success both buttons stay disabled. Only fc_Control_FileSettingsReset enables
            // them again, so each settings selection produces at most one file.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // Name slot 0 is built from batch year, period, institution display, the literal "1"
            // and the current sequence number.
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, "1", fc_Control.BatchFileSettings.SequenceNumber));
            // Folder and name are joined with a literal backslash. A folder value that already
            // ends in a separator therefore gives a doubled separator.
            string fileCIHI = fileFolderPath + @"\" + fc_Control.BatchFileSettings.GetFileName(0);

            // Writing fails only when a content dataset is null. The buttons are then restored and
            // no records, sequence numbers or locks are changed.
            if (!CreateFileCIHI(fileCIHI))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // These steps run only after the file has been written. Record updates run first, then
            // the sequence number advances so the next file gets a new name, then the user's batch
            // lock for this care type, institution and date range is deleted, and finally the
            // created file is shown.
            ICommands recordCommands = fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(recordCommands);
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
            fc_Data.DisplayCreatedFiles(fileFolderPath, fileCIHI);
            return true;
        }

        // Setup
        private bool SetFileSettings(bool isCreate)
        {
            // Syncs the control's settings for create or non-create use, then builds the batch
            // key. Reports and lock tools call this alone because they need settings but no loaded
            // data.
            if (!fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            fc_Data.SetUpBatchKey();

            return true;
        }

        // Data Load
        private bool LoadFileSettings(bool isCreate)
        {
            // Runs sync, then the warning checks, then the error checks; the first failure stops
            // the chain before any data is loaded.
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
            {
                return false;
            }

            // The first call loads the batch through the module's controller. Later calls, with
            // data already loaded, sync the loaded batch to the current settings instead.
            eLoadFile loadFile = fc_Data.BatchLoaded ? fc_Data.SyncBatchData(fc_Control.BatchFileSettings) : fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);
            // No, Grouper and Fail stop the load; any other result continues.
            if (loadFile == eLoadFile.No || loadFile == eLoadFile.Grouper || loadFile == eLoadFile.Fail)
            {
                return false;
            }

            // A new message collection tied to the current settings replaces the previous one
            // after each successful load.
            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
            return true;
        }

        private bool CheckFileSettingsError()
        {
            // The checks run in order and the first failure returns false, so a maintainer adding
            // a check should place it by cost and by which message should win.
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            // This write-access check runs, but its result has no effect on the return value.
            cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // The facility-file check named "NACRS_FI_" plus the batch year runs here only for
            // file create. CheckFileSettingsWarn runs the same check when IsFileCreate is false,
            // but only before data is loaded.
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "NACRS_FI_" + fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // Batch locks held for this user are checked before record locks within the settings'
            // range.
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

        private bool CheckFileSettingsWarn()
        {
            // Once a batch is loaded the warning checks are skipped, so the user is not asked
            // again on each later verify or create.
            if (fc_Data.BatchLoaded)
            {
                return true;
            }

            // The warning checks run in order, and each returns false on the first one that fails.
            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "NACRS_FI_" + fc_Control.BatchFileSettings.BatchYear))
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

        private bool ValidRecordCount()
        {
            // Any deletion lets the file go ahead. Without deletions there must be corrections,
            // and either valid records or the LORLANIXCoder setting on. Correct 5, Valid 0 with the
            // setting off is refused; with the setting on it passes. Delete 2, Correct 0 passes.
            if(fc_Data.CountDelete == 0)
            {
                if (fc_Data.CountCorrect == 0 || (fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder)))
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                    return false;
                }
            }

            return true;
        }

        // File Create
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // Cleared so that a retry after a failed create starts from an empty list.
            FileContentsCIHI.Clear();

            DataSet contentC = fc_Data.GetBatchFileContentC();
            DataSet contentD = fc_Data.GetBatchFileContentD();
            // When either dataset is null, no header, lines or file are produced, and the method
            // returns false.
            if (contentC != null && contentD != null)
            {
                // The total counts correction rows plus deletion rows. It is stored as the batch
                // record count, used as the progress maximum and written into the header. For
                // example, 40 corrections and 3 deletions give a header total of "43" and a
                // progress maximum of 43.
                int total1 = contentC.Tables[0].Rows.Count;
                int total2 = contentD.Tables[0].Rows.Count;
                int total = total1 + total2;

                fc_Data.BatchRecordCount = total;
                progressBar.Value = 0;
                progressBar.Maximum = total;
                int progress = 0;

                // The header is always the first line. The period is left-padded to two characters
                // with '0', so "3" becomes "03".
                FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), total.ToString(), fc_Control.BatchFileSettings.PeriodClose, "1"));

                // Correction lines are written before deletion lines. Each dataset is disposed
                // after its rows are written; the variables stay non-null, so the return check
                // below still sees them.
                using (contentC)
                {
                    foreach (DataRow row in contentC.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row[BatchColumnNameC.RecordID.ToString()].ToString());

                        CheckBatchRecordLineC(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                using (contentD)
                {
                    foreach (DataRow row in contentD.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row[BatchColumnNameD.RecordID.ToString()].ToString());

                        CheckBatchRecordLineD(recordID, row);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                // Writes every collected line to the path passed in, which is the full file path
                // built in ExecuteFile.
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
            }
            // True whenever both datasets existed, whatever their row counts. An empty batch still
            // gives a header-only file.
            return contentC != null && contentD != null;
        }

        private void CheckBatchRecordLineC(long recordID, DataRow content)
        {
            // A null row adds no line.
            if (content == null)
            {
                return;
            }

            // A correction line is 21 element columns joined in this fixed order with no
            // separator. The order fixes where each field sits in the line, so changing it changes
            // the file layout.
            StringBuilder line = new StringBuilder();
            line.Append(content["ControlElements"].ToString());
            line.Append(content["DemographicElements"].ToString());
            line.Append(content["AdmissionElements"].ToString());
            line.Append(content["DischargeElements"].ToString());
            line.Append(content["ProviderElements"].ToString());
            line.Append(content["DiagnosisElements"].ToString());
            line.Append(content["InterventionElements"].ToString());
            line.Append(content["IntervAnaestElements"].ToString());
            line.Append(content["BloodElements"].ToString());
            line.Append(content["ReproductiveElements"].ToString());
            line.Append(content["MISElements"].ToString());
            line.Append(content["IntervDateElements"].ToString());
            line.Append(content["DischargeElements2"].ToString());
            line.Append(content["ClusterElements"].ToString());
            line.Append(content["ClinicalElements"].ToString());
            line.Append(content["ProjectElements"].ToString());
            line.Append(content["MentalElements"].ToString());
            line.Append(content["EDElements"].ToString());
            line.Append(content["BloodElements2"].ToString());
            line.Append(content["EDVSElements"].ToString());
            line.Append(content["Fiscal2022Elements"].ToString());

            FileContentsCIHI.Add(line.ToString());
        }

        private void CheckBatchRecordLineD(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            // A deletion line holds only the row's control elements.
            FileContentsCIHI.Add(content["ControlElements"].ToString());
        }

        // UI
        private void UpdateProgressBarVerify(int progress)
        {
            // ProgressBar throws when Value is set above Maximum. The verify loop counts every row
            // while Maximum is CountVerify, so the clamp keeps the value in range.
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            // The label text comes from a shared helper and includes the skipped count.
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, progressBar.Maximum, fc_Data.CountSkip);
            progressBar.Value = progress;
            // Lets the window repaint and handle input while the loop runs on the UI thread; the
            // callers disable their buttons beforehand for that reason.
            Application.DoEvents();
        }

        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            // Same clamp as the verify version, but the label reports the invalid count instead of
            // the skipped count.
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, progressBar.Maximum, fc_Data.CountInvalid);
            progressBar.Value = progress;
            Application.DoEvents();
        }

        // Tool Window
        private void FocusModule()
        {
            // Focuses the first ModuleSubToolWindow in the module panel and then moves the input
            // focus into it.
            foreach (Control control in pnlModule.Controls)
            {
                if (control is ModuleSubToolWindow subToolW)
                {
                    control.Focus();
                    subToolW.SetInputFocus();
                    break;
                }
            }
        }

        private void LoadModule()
        {
            if (IsModuleControlLoaded)
            {
                return;
            }

            // The flag is set before the tools are built because each AddTool method returns early
            // while it is false.
            IsModuleControlLoaded = true;

            ModuleSubToolWindow moduleSubToolW = new ModuleSubToolWindow();
            moduleSubToolW.Dock = DockStyle.Fill;
            moduleSubToolW.Text = Module.ModuleElement.ModuleTitle;
            moduleSubToolW.Fill(CoreController, Module);

            // The panel is cleared first so that the editor becomes Controls[0], the control the
            // message-row handler focuses.
            pnlModule.Controls.Clear();
            pnlModule.Controls.Add(moduleSubToolW);

            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            // All tools are hidden, then the message list is shown as the default.
            HideTools();
            messageToolWindow.Visible = true;
        }

        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            // Clears the batch flag set by BatchVerify before loading a single record.
            Module.IsBatchVerify = false;
            // If the load fails the record is left as is. Otherwise it is put into edit mode and
            // verified, the editor gets focus, and the cursor moves to the message's field.
            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            DoEditRecord();
            DoVerifyRecord();
            FocusModule();

            // An unknown field key leaves the cursor where FocusModule put it.
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        // Tool Buttons
        private void DoEditRecord()
        {
            // Edit starts only for a loaded record that is not already being edited.
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }

        private void DoSaveRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // Closes the module's messages, then runs a system verify again. An Error result in
            // either the system or the EMT type calls cInvalidRequiredFields and stops before the
            // splash dialog.
            Module.Messages.Close();
            IVerifyType verifyTypes = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);

            if (verifyTypes.VerifyTypeSystem == eVerifyType.Error || verifyTypes.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            // The splash dialog is shown modally with the module. After it closes, DoEditRecord
            // puts the record back in edit mode unless it is idle or already editing.
            fSplash splash = new fSplash(Module);
            splash.ShowDialog();

            DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(Module);
        }

        private void DoVerifyRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            Module.Messages.Close();
            // The verify result is not used here; its messages go to the module's message
            // collection.
            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);
        }

        private void DoReportRecord()
        {
            // Opens the record report for the module with empty strings for the last two
            // arguments.
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }

        private void DoReportBatch()
        {
            // A batch report needs a valid login and synced settings, but no loaded batch data.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "Y"), "File", null);
        }

        // Tool Windows
        private void HideTools()
        {
            // Guards against the tool windows being null before LoadModule has run.
            if (!IsModuleControlLoaded)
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

        private void AddToolMessages()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            // The message list raises MessageFieldSelected, which moves the editor to the selected
            // field.
            messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);
            messageToolWindow.Dock = DockStyle.Fill;
            messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;

            // Each tool is created and activated against Module, then docked to fill pnlTools. All
            // tools overlap there, so visibility decides which one shows.
            messageToolWindow.CreateSubTool(Module);
            messageToolWindow.ActivateSubTool(Module);
            pnlTools.Controls.Add(messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            // Built in the same way as the message list but without a selection event.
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
            {
                return;
            }

            // Built in the same way, against the same Module, and shown through tmuGrouper_Click.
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
            {
                return;
            }

            // Built in the same way, against the same Module, and shown through
            // tmuFieldAuditHist_Click.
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
            {
                return;
            }

            // Built even when the record history menu item is hidden by profile, so HideTools can
            // always reach it.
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
            {
                return;
            }

            // Built in the same way, against the same Module, and shown through
            // tmuInterfaceHist_Click.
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
            {
                return;
            }

            // The last tool added; HideTools must cover every tool built here.
            fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);
            fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            fileCreateHistoryToolWindow.CreateSubTool(Module);
            fileCreateHistoryToolWindow.ActivateSubTool(Module);
            pnlTools.Controls.Add(fileCreateHistoryToolWindow);
        }

        // Main Menu
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // The user's saved window settings are applied before Build creates the module and
            // initialises the settings control.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            Build();
        }

        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            // Escape closes the window, and FormClosing may still cancel the close.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            // F7 saves, F8 cancels, F10 runs the record report (Shift+F10 the batch report), F11
            // verifies the record (Shift+F11 the batch), and F12 creates the file.
            if (e.KeyCode == Keys.F7)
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
                ExecuteFile();
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // With settings loaded, answering No cancels the close. Otherwise the batch data is
            // reset, the module is closed if it was loaded, and the window settings are saved.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
            }
            else
            {
                fc_Data.Reset();
                if (IsModuleControlLoaded)
                {
                    Module.Close();
                }
                cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            }
        }

        // Tool Bar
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

        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            // The lock report needs synced settings for its institution and date range.
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo, false);
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            // Clears record locks for the same institution and date range as the lock report.
            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
        }

        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // Acts only when settings are loaded and at least one message exists. Setting the
            // status to WorkStandard before Close means FormClosing skips its confirmation prompt.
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

        // Module Tool Bar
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

        // Module Tools
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            // Before the module is loaded the tool windows are null, so each menu handler returns
            // here.
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // ShowSubTool is called with the current Module before the window is shown; the
            // message list skips this step.
            visitHistoryToolWindow.ShowSubTool(Module);
            visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // Same pattern as visit history, for the grouper tool window.
            grouperToolWindow.ShowSubTool(Module);
            grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // Same pattern, for the field audit tool window.
            fieldAuditToolWindow.ShowSubTool(Module);
            fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // Same pattern, for the record history tool window.
            recordHistoryToolWindow.ShowSubTool(Module);
            recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // Same pattern, for the interchange history tool window.
            interchangeHistoryToolWindow.ShowSubTool(Module);
            interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // Same pattern, for the file create history tool window.
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        // Settings
        private void fc_Control_FileAllowCreate(bool allow)
        {
            // Sets the create button's enabled state to the value passed in.
            tsbFileCreate.Enabled = allow;
        }

        private void fc_Control_FileSettingsReset()
        {
            // This is the only place that enables create again after a successful file. It also
            // clears the data, the message list, the label and the progress bar.
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;
            fc_Data.Reset();
            batchFileMessageList.Clear();
            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;

            if (IsModuleControlLoaded)
            {
                // Closes the module if it was loaded. Setting the messages to null afterwards
                // means the next create or batch verify must load settings before it runs.
                Module.Close();
            }
            BatchFileMessages = null;
        }

        // Message List
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // Only CurrentNACRS1 messages load a record; rows for other modules only move the
            // focus.
            if (moduleID == eModuleID.CurrentNACRS1)
            {
                LoadModule();
                // Checked again after LoadModule so that a module control that failed to set up
                // gives a message instead of a record load.
                if (!IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Critical, "Failed to load record, module is not set up");
                }
                else
                {
                    LoadRecord(recordID, fieldKey, occurrence);
                }
            }

            // Focuses the first control in the module panel, which is the editor once it has been
            // loaded.
            if (pnlModule.Controls.Count > 0)
            {
                pnlModule.Controls[0].Focus();
            }
        }

        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            // Ignores selections made before the module is loaded or that carry no field.
            if (!IsModuleControlLoaded || messageField == null)
            {
                return;
            }

            IField field = Module.Fields[messageField.FieldKey];
            if (field != null)
            {
                // Moves to the field using the occurrence number from the message.
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }
    }
}
