/*
 * Drives a batch file-create window for NACRS level 3 corrections and deletions. The settings
 * control (fc_Control) and the data control (fc_Data) supply the batch, BatchVerify checks each
 * record, and ExecuteFile writes one combined file plus optional correction and deletion CJRR
 * files. The create path runs LoadFileSettings, then ExecuteVerify(true), then ValidRecordCount,
 * and only after all three succeed writes files, executes record commands and removes the batch
 * lock. Messages found during verification fill the message list. Picking one of them builds a
 * record module window and its tool windows on first use, so that record can be edited and
 * re-verified. Module, BatchFileMessages and IsModuleControlLoaded are shared state that most
 * handlers test before acting.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;
using LORLANIX.ClientInterfaces;
using LORLANIX.BatchInterchange;
using LORLANIX.FileCreate;
using LORLANIX.EditsRules;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateCorrectDeleteNACRS3 : Form
    {
        /// <summary>
        /// Tool windows below stay null until LoadModule builds them on the first message-list
        /// selection. Every member that touches them first checks IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// Takes the shared core controller and the incoming batch file settings. The settings are
        /// not applied here; Build hands them to fc_Control when the form loads.
        /// </summary>
        public fFileCreateCorrectDeleteNACRS3(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            InitializeComponent();
            // Start from an empty state: no messages, no module and no module window. Module is
            // created later by Build, which runs from the Load event.
            IsWorkStandard = false;
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            Module = null;

            // One line buffer per output file. Each Create* method clears its buffer before
            // filling it, so repeated runs do not append to earlier output.
            FileContentsCIHI = new List<string>();
            FileContentsCCJRR = new List<string>();
            FileContentsDCJRR = new List<string>();
            IsModuleControlLoaded = false;

            // The string resource supplies the localized captions for the Tools menu items set
            // below.
            IStringResource sr = coreController.CoreControlDetail.StringResource;

            this.Text = " WinRecs Tools - NACRS - Level: 3" + " File Create - Correct/Delete ";
            // Clear Record Locks is offered to coder users, or to anyone whose ClearRecordLock
            // profile element is exactly "1". Any other value hides the button.
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            // The status label and Reset stay hidden. Work in Standard Environment starts
            // disabled; BatchVerify enables it once the batch has messages.
            tsbReset.Visible = false;
            tsbWorkStandard.Enabled = false;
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
            // Record Update History follows the AccessUpdateHistory profile element, parsed as a
            // boolean.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            // Read access per module decides some menu items. The block further down hides several
            // of the same items again unconditionally.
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

            // These items are hidden whatever the access checks above decided. Only the message
            // list, visit history, grouper, field audit, interchange history, file history and
            // (profile permitting) record history items stay visible, and only those get Click
            // handlers.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;

            // Handlers are wired in code rather than the designer. KeyPreview, set in the
            // designer, lets FormKeyDown_EventHandler see function keys before the focused child
            // control does.
            this.Load += new EventHandler(FormLoad_EventHandler);
            this.KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
            tsbBatchVerify.Click += new EventHandler(tsbBatchVerify_Click);
            tsbFileCreate.Click += new EventHandler(tsbFileCreate_Click);
            tsbBatchReport.Click += new EventHandler(tsbBatchReport_Click);
            tsbChkLock.Click += new EventHandler(tsbChkLock_Click);
            tsbClrLock.Click += new EventHandler(tsbClrLock_Click);
            tsbReset.Click += new EventHandler(tsbReset_Click);
            tsbWorkStandard.Click += new EventHandler(tsbWorkStandard_Click);
            tbSave.Click += new EventHandler(tbSave_Click);
            tbCancel.Click += new EventHandler(tbCancel_Click);
            tbVerify.Click += new EventHandler(tbVerify_Click);
            tbReports.Click += new EventHandler(tbReports_Click);
            tmuMessageList.Click += new EventHandler(tmuMessageList_Click);
            tmuVisitH.Click += new EventHandler(tmuVisitH_Click);
            tmuGrouper.Click += new EventHandler(tmuGrouper_Click);
            tmuFieldAuditHist.Click += new EventHandler(tmuFieldAuditHist_Click);
            tmuRecordHist.Click += new EventHandler(tmuRecordHist_Click);
            tmuInterfaceHist.Click += new EventHandler(tmuInterfaceHist_Click);
            tmuFileHist.Click += new EventHandler(tmuFileHist_Click);
            // A settings reset in fc_Control clears every batch result held by this form; see
            // fc_Control_FileSettingsReset.
            fc_Control.FileSettingsReset += new FileSettingsResetHandler(fc_Control_FileSettingsReset);
            batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(batchFileMessageList_BatchFileMessageRecordSelect);
        }

        /// <summary>
        /// Set to true only by tsbWorkStandard_Click, just before the form closes. Callers can read
        /// it after closing to tell that path apart from a normal close.
        /// </summary>
        public bool IsWorkStandard { get; private set; }

        /// <summary>
        /// Null until LoadFileSettings succeeds, and null again after a settings reset.
        /// ExecuteVerify and BatchVerify use it without a null check, so LoadFileSettings must have
        /// run first.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }

        private cBatchFileSettings LoadBatchFileSettings { get; set; }

        /// <summary>
        /// Null until Build runs on Load. LoadFileSettings reads Module.CoreController, so batch
        /// actions depend on the form having loaded.
        /// </summary>
        private IModule Module { get; set; }

        private List<string> FileContentsCIHI { get; set; }

        private List<string> FileContentsCCJRR { get; set; }

        private List<string> FileContentsDCJRR { get; set; }

        /// <summary>
        /// Set once by LoadModule and never cleared, not even by a settings reset. Once true, the
        /// module window and all tool windows exist.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }


        private void Build()
        {
            // Creates the CurrentNACRS3 module for the user's role under the batch file-create
            // owner. It is created before fc_Control is initialized.
            this.Module = CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS3);
            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }


        private bool ExecuteVerify(bool isCreate)
        {
            // Lets the settings control reconcile its reverify choice before any checks run.
            fc_Control.CheckCompleteReverify();

            // The button's Enabled state is part of the guard. The button is disabled while a
            // verify runs, and Application.DoEvents in the progress update could otherwise let a
            // key press or click start a second pass.
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbBatchVerify.Enabled)
            {
                return false;
            }

            // On the create path ExecuteFile has already called LoadFileSettings(true), so loading
            // happens here only for a stand-alone batch verify.
            if (!isCreate && !LoadFileSettings(isCreate))
            {
                return false;
            }

            // No loaded correction dataset means nothing to verify, and the method returns before
            // touching the messages or progress bar.
            if (fc_Data.BatchDataSetC == null)
            {
                return false;
            }

            this.tsbBatchVerify.Enabled = false;

            this.BatchFileMessages.Clear();

            this.progressBar.Value = 0;
            // The bar's maximum is the count of records to verify, which can differ from the row
            // count looped below. UpdateProgressBarVerify clamps the value so it never goes past
            // this maximum.
            this.progressBar.Maximum = fc_Data.CountVerify;

            bool success = BatchVerify(isCreate);

            this.tsbBatchVerify.Enabled = true;

            return success;
        }


        /// <summary>
        /// Verifies each row of the correction dataset, then sorts the batch into Pass, coder,
        /// warning or error. Returns true when the caller may go on, and false once the message
        /// list has been shown.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;

            // Batch mode is switched on here and off again in LoadRecord, when a single record is
            // opened for editing.
            Module.IsBatchVerify = true;

            foreach (DataRow row in fc_Data.BatchDataSetC.Tables[0].Rows)
            {
                Guid batchKey = new Guid(fc_Data.BatchKey);
                // Each row carries its stored system and custom validity as text. Unparseable or
                // empty values fall back to Idle for that part.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));

                // Each record's messages are gathered into BatchFileMessages rather than returned,
                // and the classification below reads their totals.
                _ = cBatchVerify.Execute(batchKey, verifyType, fc_Control.BatchFileSettings, BatchFileMessages, Module, cCommonMethods.ParseLong(row["RecordID"].ToString()));

                UpdateProgressBarVerify(++progress);
            }

            // Refreshes fc_Data's valid-record counts after the pass. ValidRecordCount and
            // ExecuteFile read those counts later.
            fc_Data.SetBatchValidCount();

            eVerifyFile verify = eVerifyFile.Pass;
            // For coder users any system or EMT message at all gives the coder result, ahead of
            // the warning and error cases.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder && (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
            {
                verify = eVerifyFile.LORLANIXCoder;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
            {
                verify = eVerifyFile.Warn;
            }
            else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || BatchFileMessages.MajorMessageTypeEMT == eMessageType.Critical)
            {
                verify = eVerifyFile.Error;
            }

            // When creating, the user may skip reviewing: answering No returns true and creation
            // goes on. Answering Yes falls through, shows the messages and returns false, which
            // stops ExecuteFile.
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
                    // The prompt's text says the file is still created with only verified records,
                    // which matches a No answer letting ExecuteFile continue.
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // A clean batch returns without building the message list, so the list keeps whatever
            // it showed before.
            if (verify == eVerifyFile.Pass)
            {
                return true;
            }

            this.lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(CoreController, BatchFileMessages);
            // Standard-environment work is offered only when there are messages to work through.
            this.tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            return false;
        }


        /// <summary>
        /// Full create sequence. Returns false if any check fails, if verification is reviewed
        /// instead of skipped, or if the combined file is not written.
        /// </summary>
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !tsbFileCreate.Enabled || !tsbBatchVerify.Enabled)
            {
                return false;
            }

            // Short-circuit order matters: settings load first, so ExecuteVerify(true) finds
            // BatchFileMessages and batch data ready. Record counts are checked only after
            // verification has refreshed them.
            if (!LoadFileSettings(true) || !ExecuteVerify(true) || !ValidRecordCount())
            {
                return false;
            }

            // Both buttons stay disabled after a successful create. Only a failed combined file
            // re-enables them here; otherwise they return when fc_Control raises
            // FileSettingsReset.
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            bool isCorrectCJRRCreate = false;
            bool isDeleteCJRRCreate = false;
            string fileFolderPath = fc_Control.BatchFileSettings.FileFolder;

            // File name slot 0 uses the current sequence number. Each CJRR file below increments
            // it first. With sequence 7 and both CJRR files due, the names use 7, 8 and 9; with
            // only the deletion file due, it gets 8.
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, "3", fc_Control.BatchFileSettings.SequenceNumber));
            // Paths join the folder and name with a backslash, so FileFolder is expected without a
            // trailing separator.
            string fileFolderPathCIHI = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(0);
            string fileFolderPathCJRR = "";
            string fileFolderPathDJRR = "";

            // The combined file is the only one whose failure stops the run. The CJRR files are
            // attempted only after it is written.
            if (!CreateFileCIHI(fileFolderPathCIHI))
            {
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            // The correction CJRR file needs CJRR enabled, at least one correction CJRR record,
            // and either a valid one or the coder setting. Example: 4 correction CJRR records, 0
            // valid, coder "false" skips the file.
            if (fc_Data.CreateCJRR && fc_Data.CountCorrectCJRR > 0 && (fc_Data.CountValidCJRR > 0 || cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder)))
            {
                fc_Control.BatchFileSettings.IncrementSequenceNumber();
                fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, "3", fc_Control.BatchFileSettings.SequenceNumber));
                fileFolderPathCJRR = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(1);
                isCorrectCJRRCreate = CreateFileCCJRR(fileFolderPathCJRR);
            }

            // The deletion CJRR file has no validity condition; any deletion CJRR record with CJRR
            // enabled produces it.
            if (fc_Data.CreateCJRR && fc_Data.CountDeleteCJRR > 0)
            {
                fc_Control.BatchFileSettings.IncrementSequenceNumber();
                fc_Control.BatchFileSettings.SetFileName(2, cGetFileNameSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, "3", fc_Control.BatchFileSettings.SequenceNumber));
                fileFolderPathDJRR = fileFolderPath + "\\" + fc_Control.BatchFileSettings.GetFileName(2);
                isDeleteCJRRCreate = CreateFileDCJRR(fileFolderPathDJRR);
            }

            // The two flags tell fc_Data which CJRR files were attempted, so the record updates it
            // builds match what was written.
            ICommands commands = fc_Data.BatchRecordCommands(isCorrectCJRRCreate, isDeleteCJRRCreate);
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // The final sequence number is handled only after every file and the database
            // statements have run. The batch lock for this user, care type, institution and date
            // range is then removed.
            fc_Control.BatchFileSettings.UpdateSequenceNumber();
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, fc_Control.BatchFileSettings.CareType, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
            fc_Data.DisplayCreatedFiles(fileFolderPath, fileFolderPathCIHI, fileFolderPathCJRR, fileFolderPathDJRR);

            return true;
        }


        /// <summary>
        /// Syncs fc_Control's settings and only then rebuilds the batch key that BatchVerify parses
        /// as a Guid. A failed sync leaves the previous key in place.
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


        private bool LoadFileSettings(bool isCreate)
        {
            // Checks run in order: sync, then warnings (which may prompt), then blocking errors.
            // The first failure stops the load.
            if (!SetFileSettings(isCreate) || !CheckFileSettingsWarn() || !CheckFileSettingsError())
            {
                return false;
            }

            eLoadFile loadBatch;

            // A batch already in fc_Data is re-synced to the current settings; otherwise a fresh
            // batch is loaded through the module's core controller.
            if (fc_Data.BatchLoaded)
            {
                loadBatch = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                loadBatch = fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);
            }

            // No, Grouper and Fail each abort. Any other result starts a new message collection
            // tied to these settings, which drops messages from an earlier run.
            switch (loadBatch)
            {
                case eLoadFile.No:
                    return false;
                case eLoadFile.Grouper:
                    return false;
                case eLoadFile.Fail:
                    return false;
                default:
                    this.BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
                    break;
            }

            return true;
        }


        /// <summary>
        /// Blocking checks, stopping at the first failure: module access, preferred folder, batch
        /// year, facility file (file-create mode only), then batch locks and batch record locks for
        /// this user under NACRS.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            _ = cFileCreateCommon.ValidModuleWriteAccess();

            if (!cFileCreateCommon.ValidPreferredFolder(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // The facility file name is built from the batch year, e.g. year 2023 gives
            // "NACRS_FI_2023". The same check runs in CheckFileSettingsWarn when not in
            // file-create mode.
            if (fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "NACRS_FI_" + fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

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
        /// Checks that may need user confirmation. All are skipped once a batch is loaded, so they
        /// run only before the first load of a settings selection.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded)
            {
                return true;
            }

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


        /// <summary>
        /// A batch with any deletion records always passes. Without deletions it needs corrections
        /// and either a valid record or the coder setting. Example: 0 deletions, 10 corrections, 0
        /// valid, coder "false" shows the message and returns false.
        /// </summary>
        private bool ValidRecordCount()
        {
            if (fc_Data.CountDelete == 0)
            {
                if (fc_Data.CountCorrect == 0 || ((fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(fc_Control.BatchFileSettings.LORLANIXCoder))))
                {
                    _ = cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Writes the combined file: one control header, then one line per correction row, then one
        /// line per deletion row, in that order.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            FileContentsCIHI.Clear();

            DataSet batchFileContentsC = fc_Data.GetBatchFileContentC();
            DataSet batchFileContentsD = fc_Data.GetBatchFileContentD();

            // Both datasets must be present. If either is null, no file is written and the method
            // reports false.
            if (batchFileContentsC != null && batchFileContentsD != null)
            {
                int progress = 0;
                // Institution levels "D" and "E" force the period-close flag to "1" before the
                // header is built. The changed value stays in the settings and is reused by the
                // CJRR headers.
                if (fc_Control.BatchFileSettings.InstitutionLevelCode == "D" || fc_Control.BatchFileSettings.InstitutionLevelCode == "E")
                {
                    fc_Control.BatchFileSettings.PeriodClose = "1";
                }

                using (batchFileContentsC)
                {
                    var recordCountC = batchFileContentsC.Tables[0].Rows.Count;
                    var recordCountD = batchFileContentsD.Tables[0].Rows.Count;
                    // The header's record count covers both datasets. With 40 correction rows and
                    // 5 deletion rows, the header says 45 and the progress bar runs to 45 across
                    // both loops.
                    var recordCount = recordCountC + recordCountD;
                    fc_Data.BatchRecordCount = recordCount;

                    progressBar.Value = 0;
                    progressBar.Maximum = recordCount;

                    // The batch period is left-padded to two digits, so "3" becomes "03". The last
                    // argument gives level "3".
                    FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recordCount.ToString(), fc_Control.BatchFileSettings.PeriodClose, "3"));

                    foreach (DataRow content in batchFileContentsC.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        CheckBatchRecordLineNACRS3C(recordID, content);
                        UpdateProgressBarCreate(++progress);
                    }
                }

                // The file is written only after the deletion rows are added, so its content is
                // header, corrections, deletions.
                using (batchFileContentsD)
                {
                    foreach (DataRow content in batchFileContentsD.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        CheckBatchRecordLineNACRS3D(recordID, content);
                        UpdateProgressBarCreate(++progress);
                    }

                    _ = cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
                }
            }

            // Reports success from the two null checks alone; the stream call's result is
            // discarded above.
            return batchFileContentsC != null && batchFileContentsD != null;
        }


        /// <summary>
        /// Writes the correction CJRR file from its own dataset, with a header whose count is that
        /// dataset's row count. The result is true whether or not a dataset came back, so the
        /// caller's flag records only that this step was reached.
        /// </summary>
        private bool CreateFileCCJRR(string fileFolderPath)
        {
            FileContentsCCJRR.Clear();

            DataSet batchFileContentsCJRRC = fc_Data.GetBatchFileContentCJRRC();

            if (batchFileContentsCJRRC != null)
            {
                using (batchFileContentsCJRRC)
                {
                    int progress = 0;
                    var recordCount = batchFileContentsCJRRC.Tables[0].Rows.Count;
                    // The row count is stored on fc_Data as well as used in the header and
                    // progress bar.
                    fc_Data.BatchRecordCountCJRRC = recordCount;

                    progressBar.Value = 0;
                    progressBar.Maximum = recordCount;

                    FileContentsCCJRR.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recordCount.ToString(), fc_Control.BatchFileSettings.PeriodClose, "3"));

                    foreach (DataRow content in batchFileContentsCJRRC.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        CheckBatchRecordLineCCJRR(recordID, content);
                        UpdateProgressBarCreate(++progress);
                    }

                    _ = cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCCJRR);
                }
            }

            return true;
        }


        /// <summary>
        /// Same shape as CreateFileCCJRR, for the deletion CJRR dataset. Each deletion line is only
        /// the control elements column.
        /// </summary>
        private bool CreateFileDCJRR(string fileFolderPath)
        {
            FileContentsDCJRR.Clear();

            DataSet batchFileContentsCJRRD = fc_Data.GetBatchFileContentCJRRD();

            if (batchFileContentsCJRRD != null)
            {
                using (batchFileContentsCJRRD)
                {
                    int progress = 0;
                    var recordCount = batchFileContentsCJRRD.Tables[0].Rows.Count;
                    fc_Data.BatchRecordCountCJRRD = recordCount;

                    progressBar.Value = 0;
                    progressBar.Maximum = recordCount;

                    FileContentsDCJRR.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recordCount.ToString(), fc_Control.BatchFileSettings.PeriodClose, "3"));

                    foreach (DataRow content in batchFileContentsCJRRD.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                        CheckBatchRecordLineDCJRR(recordID, content);
                        UpdateProgressBarCreate(++progress);
                    }

                    _ = cCreateBatchFileStream.Execute(fileFolderPath, FileContentsDCJRR);
                }
            }

            return true;
        }


        /// <summary>
        /// Builds one correction line by joining the stored element columns in a fixed order. That
        /// order is the line layout, so adding or moving a column changes the output format. A
        /// DBNull column adds an empty string; a missing column name throws.
        /// </summary>
        private void CheckBatchRecordLineNACRS3C(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder lineContent = new StringBuilder();

            lineContent.Append(content["ControlElements"].ToString());
            lineContent.Append(content["DemographicElements"].ToString());
            lineContent.Append(content["AdmissionElements"].ToString());
            lineContent.Append(content["DischargeElements"].ToString());
            lineContent.Append(content["ProviderElements"].ToString());
            lineContent.Append(content["DiagnosisElements"].ToString());
            lineContent.Append(content["InterventionElements"].ToString());
            lineContent.Append(content["IntervAnaestElements"].ToString());
            lineContent.Append(content["BloodElements"].ToString());
            lineContent.Append(content["ReproductiveElements"].ToString());
            lineContent.Append(content["MISElements"].ToString());
            lineContent.Append(content["IntervDateElements"].ToString());
            lineContent.Append(content["DischargeElements2"].ToString());
            lineContent.Append(content["ClusterElements"].ToString());
            lineContent.Append(content["ClinicalElements"].ToString());
            lineContent.Append(content["ProjectElements"].ToString());
            lineContent.Append(content["MentalElements"].ToString());
            lineContent.Append(content["EDElements"].ToString());
            lineContent.Append(content["BloodElements2"].ToString());
            lineContent.Append(content["EDVSElements"].ToString());
            lineContent.Append(content["Fiscal2022Elements"].ToString());

            FileContentsCIHI.Add(lineContent.ToString());
        }

        /// <summary>
        /// A deletion line in the combined file is only the control elements column of its row.
        /// </summary>
        private void CheckBatchRecordLineNACRS3D(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            FileContentsCIHI.Add(content["ControlElements"].ToString());
        }

        /// <summary>
        /// A correction CJRR line is the control elements followed by three CJRR element columns,
        /// in this order.
        /// </summary>
        private void CheckBatchRecordLineCCJRR(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder lineContent = new StringBuilder();

            lineContent.Append(content["ControlElements"].ToString());
            lineContent.Append(content["CJRRIntervElements"].ToString());
            lineContent.Append(content["CJRR1Elements"].ToString());
            lineContent.Append(content["CJRR2Elements"].ToString());

            FileContentsCCJRR.Add(lineContent.ToString());
        }

        private void CheckBatchRecordLineDCJRR(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            FileContentsDCJRR.Add(content["ControlElements"].ToString());
        }


        /// <summary>
        /// Clamped because ProgressBar.Value above Maximum throws; the verify count used as Maximum
        /// may be smaller than the number of rows looped. The label text includes fc_Data's skip
        /// count.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, fc_Data.CountSkip);
            this.progressBar.Value = progress;

            // Pumps the message queue so the label and bar repaint during the long loop. This also
            // lets other events run, which is why the batch buttons are disabled around the loops.
            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// Same clamping as the verify update, but the label reports fc_Data's invalid-record count
        /// instead of the skip count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }

            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, fc_Data.CountInvalid);
            this.progressBar.Value = progress;

            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// Gives focus to the first module window in the module panel and its input field.
        /// pnlModule holds only the one window that LoadModule adds.
        /// </summary>
        private void FocusModule()
        {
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
        /// Builds the module window and all tool windows once, on the first message-list selection.
        /// The flag is set before the AddTool calls because each of them returns at once while it
        /// is false.
        /// </summary>
        private void LoadModule()
        {
            if (IsModuleControlLoaded)
            {
                return;
            }

            IsModuleControlLoaded = true;

            ModuleSubToolWindow window = new ModuleSubToolWindow()
            {
                Dock = DockStyle.Fill,
                Text = this.Module.ModuleElement.ModuleTitle
            };

            window.Fill(CoreController, this.Module);
            // Clearing the panel first keeps the module window the only child, which FocusModule
            // and the message-list handler rely on.
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add(window);

            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            // Every tool window shares pnlTools docked to Fill, so visibility alone decides which
            // one shows. The message list is shown first.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }


        /// <summary>
        /// Opens one record from the batch for editing. Batch mode is turned off first so the
        /// module treats it as a single record. Then it edits, verifies, focuses and moves to the
        /// field and occurrence named by the selected message.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            Module.IsBatchVerify = false;

            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            DoEditRecord();
            DoVerifyRecord();
            FocusModule();

            // The type test covers both a field key the module does not have and a non-field
            // value, leaving the cursor where focus put it.
            if (Module.Fields[fieldKey] is IField field)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }


        /// <summary>
        /// Puts the record into edit only from a state that is neither Idle nor already Edit.
        /// Message prompts are skipped.
        /// </summary>
        private void DoEditRecord()
        {
            if (IsModuleControlLoaded && Module.ModuleElement.RecordElement.RecordState != eRecordState.Idle && Module.ModuleElement.RecordElement.RecordState != eRecordState.Edit)
            {
                cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
            }
        }


        /// <summary>
        /// Verifies the record against the batch's edit library before saving. A system or EMT
        /// error shows the required-fields notice and goes no further. Otherwise a modal splash
        /// dialog runs for the module and the record goes back into edit.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!IsModuleControlLoaded || Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // Earlier messages are closed so the list shows only this verification's results.
            Module.Messages.Close();

            IVerifyType verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
            }
            else
            {
                _ = new fSplash(Module).ShowDialog();

                DoEditRecord();
            }
        }


        private void DoCancelRecord()
        {
            if (IsModuleControlLoaded && Module.ModuleElement.RecordElement.RecordState != eRecordState.Idle)
            {
                cRecordCancel.Execute(Module);
            }
        }


        /// <summary>
        /// Re-runs record verification with the batch's edit library, for any record not Idle.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (IsModuleControlLoaded && Module.ModuleElement.RecordElement.RecordState != eRecordState.Idle)
            {
                Module.Messages.Close();
                _ = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true);
            }
        }


        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }


        /// <summary>
        /// Batch reports need only synced settings, not a loaded batch. The report parameters are
        /// built from the settings with the flags "N" and "Y".
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute() || !SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "Y"), "File", null);
        }


        /// <summary>
        /// Hides every tool window. Callers then show one, so only one tool is visible at a time.
        /// </summary>
        private void HideTools()
        {
            if (!IsModuleControlLoaded)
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


        private void AddToolMessages()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            // The message tool is the only one wired back to the form; picking a message field in
            // it moves the cursor through messageToolWindow_MessageFieldSelected.
            this.messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList]
            };

            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);
            // Each tool is created and then activated against the shared Module before it is added
            // to the panel.
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.messageToolWindow);
        }


        private void AddToolVisitHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory]
            };

            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }


        private void AddToolGrouper()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper]
            };

            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }


        private void AddToolFieldAudit()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit]
            };

            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }


        private void AddToolRecordHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory]
            };

            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }


        private void AddToolInterchangeHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory]
            };

            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }


        private void AddToolFileCreateHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController)
            {
                Dock = DockStyle.Fill,
                Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory]
            };

            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }


        /// <summary>
        /// Restores saved screen settings (100 and 100 given as defaults) before Build creates the
        /// module and initializes fc_Control.
        /// </summary>
        private void FormLoad_EventHandler(object sender, System.EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            Build();
        }


        /// <summary>
        /// Shortcut map: Escape closes, F7 saves, F8 cancels, F10 runs the record report or with
        /// Shift the batch report, F11 verifies the record or with Shift the batch, F12 creates the
        /// file. Batch verify and file create still respect their buttons' Enabled state.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }

            if (e.KeyCode == Keys.F7)
            {
                DoSaveRecord();
                return;
            }

            if (e.KeyCode == Keys.F8)
            {
                DoCancelRecord();
                return;
            }

            if (e.KeyCode == Keys.F10)
            {
                if (e.Shift)
                {
                    DoReportBatch();
                    return;
                }
                else
                {
                    DoReportRecord();
                    return;
                }
            }

            if (e.KeyCode == Keys.F11)
            {
                if (e.Shift)
                {
                    ExecuteVerify(false);
                    return;
                }
                else
                {
                    DoVerifyRecord();
                    return;
                }
            }

            if (e.KeyCode == Keys.F12)
            {
                ExecuteFile();
                return;
            }
        }


        /// <summary>
        /// Asks for confirmation only while settings are Loaded. A No cancels the close before
        /// anything is reset. Otherwise batch data is reset, the module is closed if it was built,
        /// and screen settings are kept.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                e.Cancel = true;
                return;
            }

            fc_Data.Reset();

            if (this.IsModuleControlLoaded)
            {
                this.Module.Close();
            }

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }


        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            _ = ExecuteVerify(false);
        }


        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            _ = ExecuteFile();
        }


        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            DoReportBatch();
        }


        /// <summary>
        /// Record-lock actions need only synced settings, so they work before any batch is loaded.
        /// Both use the institution and date range from those settings.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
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

            cClearRecordLockExcute.Execute(CoreController, fc_Control.BatchFileSettings.InstitutionSystem, fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
        }


        private void tsbReset_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Acts only when settings are loaded and the last verification left messages. The status
        /// is set to WorkStandard before Close, so FormClosing_EventHandler no longer sees Loaded
        /// and skips its own prompt.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null && this.BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    IsWorkStandard = true;
                    fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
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
        /// Each menu handler hides all tools and then shows one. The others also call ShowSubTool
        /// first so the tool refreshes for the current record.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.messageToolWindow.Visible = true;
        }


        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }


        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }


        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }


        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }


        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }


        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }


        private void fc_Control_FileAllowCreate(bool allow)
        {
            this.tsbFileCreate.Enabled = allow;
        }


        /// <summary>
        /// Returns the form to its pre-batch state: both batch buttons enabled, data and message
        /// list cleared, progress reset, module closed and messages dropped. IsModuleControlLoaded
        /// stays true, so the existing module and tool windows are reused on the next selection.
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
            {
                this.Module.Close();
            }

            this.BatchFileMessages = null;
        }


        /// <summary>
        /// Only messages for the CurrentNACRS3 module open a record; others only refocus the module
        /// panel. LoadModule returns early after the first call, so the error branch shows only if
        /// the flag is still false afterward.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentNACRS3)
            {
                LoadModule();

                if (!IsModuleControlLoaded)
                {
                    _ = cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                }
                else
                {
                    LoadRecord(recordID, fieldKey, occurrence);
                }
            }

            // Focus goes to the module window whenever one exists, even for messages from other
            // modules.
            if (this.pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }


        /// <summary>
        /// Moves to the field and occurrence named by a message selected in the message tool.
        /// Nothing happens before the module is built or when the message has no field.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!IsModuleControlLoaded || messageField == null)
            {
                return;
            }

            if (Module.Fields[messageField.FieldKey] is IField field)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }
    }
}
