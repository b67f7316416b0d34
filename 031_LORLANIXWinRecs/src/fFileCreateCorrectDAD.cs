/*
 * Runs one correction file-create batch in a WinForms window. fc_Control holds the batch settings,
 * fc_Data loads and counts the batch rows, and this form verifies each record, writes the text
 * files and applies the batch updates. Batch verify (toolbar or Shift+F11) syncs settings, loads
 * the batch data and fills the shared BatchFileMessages collection. File create (F12) repeats that
 * verify with isCreate true, writes the CIHI file and, if allowed, the MADE file, then updates the
 * database, advances the sequence number and deletes batch locks. Selecting a message builds the
 * record editor on first use, so that single record can be fixed in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateCorrectDAD : Form
    {
        /// <summary>
        /// Tool windows shown in the lower pnlTools panel. They stay null until LoadModule creates
        /// them, so every method that touches them first checks IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        /// <summary>
        /// Sets the starting state, menu captions and permission-based visibility, then wires every
        /// event handler. No module or batch data is created here; that waits for Build in the Load
        /// handler.
        /// </summary>
        public fFileCreateCorrectDAD(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // Must run first, because every control used below is created by the designer code.
            InitializeComponent();

            //
            // set up properties
            //
            IsWorkStandard = false;
            // Stays null until LoadFileSettings builds it from the synced settings, and
            // fc_Control_FileSettingsReset sets it back to null. tsbWorkStandard_Click checks for
            // null before it reads Count.
            BatchFileMessages = null;
            CoreController = coreController;
            LoadBatchFileSettings = batchFileSettings;
            // Created in Build through CoreController.CreateModule. The record, verify and tool
            // methods all use it, so none of them may run before the Load event.
            Module = null;

            // Line buffers for the two output files. Each create method clears its list, adds a
            // header line, then adds one line per content row.
            FileContentsCIHI = new List<string>();
            FileContentsMADE = new List<string>();
            // Row count of the most recently read content dataset; it is written into the header
            // line of each file.
            ContentRecordCount = 0;

            // Guards the one-time build in LoadModule and every method that touches the module
            // panel or the tool windows.
            IsModuleControlLoaded = false;

            //
            // display settings
            //
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;
            // Replaces the caption set by the designer.
            Text = " WinRecs Tools - DAD File Create - Correction ";

            // The clear-lock button shows when the user has the IsLORLANIXCoder flag or the
            // ClearRecordLock profile element is exactly the string "1".
            tsbClrLock.Visible = CoreController.CoreControlDetail.User.IsLORLANIXCoder
                || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            tsbReset.Visible = false;

            //WEB
            tsbWorkStandard.Enabled = false;

            // The record state label is hidden and keeps its designer text.
            tlStatus.Visible = false;

            //tools
            tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            // Tool menu captions come from the string resource and replace the designer text.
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
            
            // ParseBoolean turns the AccessUpdateHistory profile element into the visibility of
            // the record history item.
            tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // A module whose Edit access is No hides the menu items tied to that module.
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Edit] == eOperationAccess.No)
            {
                tmuChartAct.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Edit] == eOperationAccess.No)
            {
                tmuDefHist.Visible = false;
                tmuChartDef.Visible = false;
            }
            if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Edit] == eOperationAccess.No)
            {
                tmuRequestHist.Visible = false;
                tmuChartDef.Visible = false;
            }
            // The nine items hidden here have no click handler in this form. The seven that remain
            // are the ones wired below, and record history still depends on the profile check
            // above.
            tmuChartInfo.Visible = false;
            tmuAssessLinks.Visible = false;
            tmuVolumeList.Visible = false;
            tmuRequestHist.Visible = false;
            tmuDefHist.Visible = false;
            tmuChartDef.Visible = false;
            tmuZENVAFENRegister.Visible = false;
            tmuChartAct.Visible = false;
            tmuFieldDef.Visible = false;
            //
            // event handlers
            //
            Load += FormLoad_EventHandler;
            // KeyPreview is set in the designer, so the form sees function keys before the focused
            // child control does. The key map is in FormKeyDown_EventHandler.
            KeyDown += FormKeyDown_EventHandler;
            // The closing handler can cancel the close while settings are loaded, and it releases
            // the module.
            FormClosing += FormClosing_EventHandler;

            //
            // toolbar
            //
            tsbBatchVerify.Click += tsbBatchVerify_Click;
            tsbFileCreate.Click += tsbFileCreate_Click;
            tsbBatchReport.Click += tsbBatchReport_Click;

            tsbChkLock.Click += tsbChkLock_Click;
            tsbClrLock.Click += tsbClrLock_Click;

            tsbReset.Click += tsbReset_Click;
            tsbWorkStandard.Click += tsbWorkStandard_Click;

            //
            // toolbar
            //
            tbSave.Click += tbSave_Click;
            tbCancel.Click += tbCancel_Click;
            tbVerify.Click += tbVerify_Click;
            tbReports.Click += tbReports_Click;

            //tools
            tmuMessageList.Click += tmuMessageList_Click;
            tmuVisitH.Click += tmuVisitH_Click;
            tmuGrouper.Click += tmuGrouper_Click;
            tmuFieldAuditHist.Click += tmuFieldAuditHist_Click;
            tmuRecordHist.Click += tmuRecordHist_Click;
            tmuInterfaceHist.Click += tmuInterfaceHist_Click;
            tmuFileHist.Click += tmuFileHist_Click;

            //child controls
            fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;
            // Picking a message row is the only path that calls LoadModule and builds the record
            // editing area.
            batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;
        }

        //
        // properties
        //
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Both public properties have private setters. IsWorkStandard, above, becomes true only in
        /// tsbWorkStandard_Click. BatchFileMessages holds the messages of the current load.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        private IModule Module { get; set; }

        private List<string> FileContentsCIHI { get; set; }
        private List<string> FileContentsMADE { get; set; }
        private int ContentRecordCount { get; set; }

        private bool IsModuleControlLoaded { get; set; }

        //
        // methods - object load
        //
        private void Build()
        {
            // The module is created for the CurrentDAD module ID under the user's role. fc_Control
            // is then initialized with the settings passed to the constructor.
            Module = (IModule)CoreController.CreateModule(eModuleOwner.FileCreateBatch, CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentDAD);

            fc_Control.Initialize(CoreController, LoadBatchFileSettings);
        }

        //
        // methods - execute
        //
        private bool ExecuteVerify(bool isCreate)
        {
            //
            // check sync file settings and for complete reverify
            //
            fc_Control.CheckCompleteReverify();

            //
            // pre-execute validation
            //
            if (!(cCheckLogInStatus.GetInstance().Execute()))
            {
                return false;
            }

            // The verify button being disabled also marks a run in progress, since BatchVerify and
            // ExecuteFile turn it off while they work. A click or key processed by
            // Application.DoEvents during a run therefore returns false here.
            if (!tsbBatchVerify.Enabled)
            {
                return false;
            }

            // With isCreate true, ExecuteFile has already called LoadFileSettings(true). Settings
            // and batch data are loaded here only for a standalone verify.
            if (!isCreate)
            {
                if (!LoadFileSettings(isCreate))
                {
                    return false;
                }
            }

            // Without a loaded batch dataset there are no rows to walk.
            if (fc_Data.BatchDataSet == null)
            {
                return false;
            }

            //
            // set up execute
            //
            tsbBatchVerify.Enabled = false;

            // Messages from an earlier pass are cleared so the grading in BatchVerify reflects
            // only this pass. This needs the non-null collection that a successful
            // LoadFileSettings creates.
            BatchFileMessages.Clear();

            progressBar.Value = 0;
            // The bar runs from 0 to fc_Data.CountVerify, and UpdateProgressBarVerify holds any
            // step above that maximum at the maximum.
            progressBar.Maximum = fc_Data.CountVerify;

            //
            // execute batch verify
            //
            bool isStatusPass;

            isStatusPass = BatchVerify(isCreate);

            // Re-enabled after every BatchVerify return, whether the result was pass, fail or a
            // declined review.
            tsbBatchVerify.Enabled = true;

            // True lets ExecuteFile continue. That happens for a clean pass, or in a create run
            // where the user declined to review the messages.
            return isStatusPass;
        }

        /// <summary>
        /// Verifies every row of the batch dataset through cBatchVerify, collects the results in
        /// BatchFileMessages, then grades the whole batch. Coders get the LORLANIXCoder status for
        /// any message; other users get Warn or Error from the major message types. It returns true
        /// for Pass, or in a create run when the user declines review. Otherwise it fills the
        /// message list and returns false, which stops the caller.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            int iteration;
            Guid batchKey;
            cVerifyType verifyType;

            iteration = 0;
            // Puts the module in batch mode for cBatchVerify. LoadRecord sets it back to false
            // before it loads a single record for editing.
            Module.IsBatchVerify = true;

            //
            // batch verify
            //
            foreach (DataRow content in fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The Guid constructor throws FormatException when fc_Data.BatchKey is not a valid
                // GUID string, and that would end the loop on its first row.
                batchKey = new Guid(fc_Data.BatchKey);
                // The row's stored IsValid and IsCustomValid texts are parsed into eVerifyType
                // values, with Idle passed as the fallback.
                verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(content["IsValid"].ToString(), eVerifyType.Idle),
                                             cCommonMethods.ParseEnum<eVerifyType>(content["IsCustomValid"].ToString(), eVerifyType.Idle));

                cBatchVerify.Execute(batchKey,
                                     verifyType,
                                     fc_Control.BatchFileSettings,
                                     BatchFileMessages,
                                     Module,
                                     cCommonMethods.ParseLong(content["RecordID"].ToString()));

                // The pre-increment makes the first row report progress 1, so after n rows the bar
                // stands at n, capped at its maximum.
                UpdateProgressBarVerify(++iteration);
            }

            // Runs once after the loop and before ExecuteFile reads fc_Data.CountValid in
            // ValidRecordCount.
            fc_Data.SetBatchValidCount();

            //
            // verify status
            //
            eVerifyFile verifyStatus = eVerifyFile.Pass;

            // For coders, any major message type other than None, on either the system side or the
            // EMT side, gives the LORLANIXCoder status.
            if (CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                if (BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    verifyStatus = eVerifyFile.LORLANIXCoder;
                }
            }
            else
            {
                // Warnings are tested before errors, so a system Warning together with an EMT
                // Error grades as Warn. A major type that matches neither test, such as None on
                // both sides, leaves Pass.
                if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
                {
                    verifyStatus = eVerifyFile.Warn;
                }
                else if (BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                         BatchFileMessages.MajorMessageTypeSystem == eMessageType.Exception ||
                         BatchFileMessages.MajorMessageTypeEMT == eMessageType.Error ||
                         BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
                {
                    verifyStatus = eVerifyFile.Error;
                }
            }
            
            //
            // notify user
            //
            if (isCreate)
            {
                // Only a create run asks the user. Answering NO returns true, so ExecuteFile goes
                // on without review. In the error case the prompt says the file will hold only
                // verified records.
                if (verifyStatus == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyStatus == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (verifyStatus == eVerifyFile.Error)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }
            
            // A pass returns true without touching the message list.
            if (verifyStatus == eVerifyFile.Pass)
            {
                return true;
            }

            //
            // batch file message list, execute complete
            //
            lblProgress.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            // Reached for any non-pass status in a verify-only run, or when the user chose to
            // review. Selecting a message in this list opens that record for editing.
            batchFileMessageList.Build(CoreController, BatchFileMessages);

            // Set only here, so a later passing run leaves the button as it was.
            tsbWorkStandard.Enabled = BatchFileMessages.Count > 0;

            // False stops ExecuteFile before ValidRecordCount and before any file is written.
            return false;
        }

        /// <summary>
        /// Full create sequence: login and button checks, settings load, verify, at least one valid
        /// record, the CIHI file, the optional MADE file, database updates, a new sequence number
        /// and removal of batch locks. After a successful run both batch buttons stay disabled. A
        /// repeated F12 is then refused until ExecuteFileNextBatch or a settings reset enables them
        /// again.
        /// </summary>
        private bool ExecuteFile()
        {
            //
            // pre-execute validation
            //
            if (!(cCheckLogInStatus.GetInstance().Execute()))
            {
                return false;
            }

            // Either button being disabled means a run is in progress, or a create has finished
            // and no reset has followed.
            if (!tsbFileCreate.Enabled || !tsbBatchVerify.Enabled)
            {
                return false;
            }

            // Loads with isCreate true. ExecuteVerify(true) then skips its own load and reuses the
            // data and the BatchFileMessages built here.
            if (!LoadFileSettings(true))
            {
                return false;
            }

            if (!ExecuteVerify(true))
            {
                return false;
            }

            // Stops, with an information message, when verification left zero valid records.
            if (!ValidRecordCount())
            {
                return false;
            }

            //
            // set up execute
            //
            tsbBatchVerify.Enabled = false;
            tsbFileCreate.Enabled = false;

            bool isMADE;
            // Records whether the optional file was written. The value is passed to
            // fc_Data.BatchRecordCommands.
            isMADE = false;

            //
            // file creation
            //
            string fileFolderPath;

            // Each output path is this folder, a backslash, and the generated file name.
            fileFolderPath = fc_Control.BatchFileSettings.FileFolder; //default folder

            //
            // mandatory CIHI file
            //
            fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameCorrectCIHI_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                                                                             fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                             fc_Control.BatchFileSettings.SequenceNumber)); //CIHI
            // Name slot 0 holds the CIHI name, built from batch year, institution display and
            // sequence number. Slot 1, set below, holds the MADE name.
            string fileCIHI = fileFolderPath + @"\" + fc_Control.BatchFileSettings.GetFileName(0);
            string fileMADE = "";

            //
            // create mandatory CIHI file
            //
            if (!CreateFileCIHI(fileCIHI))
            {
                // A CIHI failure re-enables both buttons and returns before any database update,
                // sequence change or lock removal, so the run can be retried.
                tsbBatchVerify.Enabled = true;
                tsbFileCreate.Enabled = true;
                return false;
            }

            //
            // create optional MADE file
            //
            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                // The MADE file is attempted only when cCheckMADE accepts the ProvinceNumber
                // profile element. Otherwise fileMADE stays empty and isMADE stays false.
                fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameCorrectMADE_DAD.Execute(fc_Control.BatchFileSettings.BatchYear,
                                                                                 fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                                 fc_Control.BatchFileSettings.SequenceNumber)); //MADE
                fileMADE = fileFolderPath + @"\" + fc_Control.BatchFileSettings.GetFileName(1);

                isMADE = CreateFileMADE(fileMADE);
            }

            //
            // batch and record update
            //
            ICommands commands;

            // The batch and record update commands come from fc_Data. They are applied in one
            // ExecuteStatements call, only after the files have been written.
            commands = fc_Data.BatchRecordCommands(isMADE);

            cDataAccess.GetInstance().ExecuteStatements(commands);

            //
            // batch update sequence number
            //
            fc_Control.BatchFileSettings.UpdateSequenceNumber();

            //
            // clear batch locks
            //
            cBatchLock.Delete(CoreController.CoreControlDetail.User.UserID,
                            eModuleType.DAD,
                            fc_Control.BatchFileSettings.CareType,
                            fc_Control.BatchFileSettings.InstitutionSystem,
                            fc_Control.BatchFileSettings.DateFrom,
                            fc_Control.BatchFileSettings.DateTo);

            //
            // create complete, display created file path(s) to user
            //
            fc_Data.DisplayCreatedFiles(fileFolderPath, fileCIHI, fileMADE);

            // True lets the F12 and toolbar handlers go on to ExecuteFileNextBatch.
            return true;
        }
        /// <summary>
        /// Offers to create another file when fc_Data.CountCompleteBatch is above 999. For example,
        /// a count of 1500 brings the prompt, while exactly 999 does not. On Yes, both child
        /// controls are reset and ExecuteFile runs again.
        /// </summary>
        private void ExecuteFileNextBatch()
        {
            //
            // automatic batch query
            //
            if (fc_Data.CountCompleteBatch > 999)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This file contained the maximum 999 records, there are still more records in this batch period. Would you like to create the next file now?") == eMessageResponse.Yes)
                {
                    //
                    // reset main setting window, get ready for next batch process
                    //
                    fc_Control.Reset();
                    // Both controls are reset before the buttons are re-enabled. The buttons must
                    // be enabled, because ExecuteFile returns false at once while either is
                    // disabled.
                    fc_Data.Reset();

                    tsbBatchVerify.Enabled = true;
                    tsbFileCreate.Enabled = true;

                    //
                    // execute next file
                    //
                    ExecuteFile();
                }
            }
        }

        //
        // methods
        //
        private bool SetFileSettings(bool isCreate)
        {
            // Returns false without touching fc_Data when fc_Control.SyncSettings fails. The lock
            // tools and the batch report use only this step and do not load batch data.
            if (!fc_Control.SyncSettings(isCreate))
            {
                return false;
            }

            // Called only after a successful sync, so the batch key matches the synced settings.
            fc_Data.SetUpBatchKey();

            return true;
        }

        //
        // methods - load
        //
        private bool LoadFileSettings(bool isCreate)
        {
            //
            // pre load file validation
            //
            if (!SetFileSettings(isCreate))
            {
                return false;
            }

            //
            // load file validation
            //
            if (!(CheckFileSettingsWarn() && CheckFileSettingsError()))
            {
                // Warnings are checked before errors because && short-circuits. When
                // CheckFileSettingsWarn returns false, the error checks, including both lock
                // checks, never run.
                return false;
            }

            //
            // load batch data from database
            //
            eLoadFile result;

            // A batch that is already loaded is synced against the current settings rather than
            // reloaded from the database. CheckFileSettingsWarn also returns true early in this
            // case.
            if (fc_Data.BatchLoaded)
            {
                result = fc_Data.SyncBatchData(fc_Control.BatchFileSettings);
            }
            else
            {
                result = fc_Data.LoadBatchData(Module.CoreController, fc_Control.BatchFileSettings);
            }

            // Both No and Fail stop the operation. BatchFileMessages is then left as it was.
            if (result == eLoadFile.No)
            {
                return false;
            }
            else if (result == eLoadFile.Fail)
            {
                return false;
            }

            //
            // set up verify environment
            //
            BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);

            // Reaching this line means a fresh BatchFileMessages was just built from the synced
            // settings, so messages from earlier loads never reach the next verify.
            return true;
        }
        /// <summary>
        /// Runs its checks in order and returns false at the first one that fails. The facility
        /// file check runs here only when IsFileCreate is true, and in CheckFileSettingsWarn only
        /// when it is false, so a load checks it at most once. The name passed is DAD_FI_ plus the
        /// batch year; a year of 2023 gives DAD_FI_2023.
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

            if (!cFileCreateCommon.ValidBatchYear(fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            if (fc_Control.BatchFileSettings.IsFileCreate &&
                !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "DAD_FI_" + fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // Both lock checks are scoped to the DAD module type and the current settings. The
            // first is also scoped to the current user ID.
            if (!cFileCreateCommon.ValidHasBatchLocks(CoreController.CoreControlDetail.User.UserID,
                                                      eModuleType.DAD,
                                                      fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.DAD,
                                                            fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// These checks apply only before batch data is first loaded. Once fc_Data.BatchLoaded is
        /// true the method returns true at once, so a resync skips all of them.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if (fc_Data.BatchLoaded)
            {
                return true;
            }

            if (!cFileCreateCommon.ValidEditLibrary(fc_Control.BatchFileSettings)) //edit library, within file create year, within allowable miss version
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIncludeSubmit(fc_Control.BatchFileSettings)) //batch includes all non-submitted/not all non-submitted/all
            {
                return false;
            }

            if (!cFileCreateCommon.ValidIsFileCreate(fc_Control.BatchFileSettings))
            {
                return false;
            }

            if (!fc_Control.BatchFileSettings.IsFileCreate &&
                !cFileCreateCommon.ValidFacilityFile(fc_Control.BatchFileSettings, "DAD_FI_" + fc_Control.BatchFileSettings.BatchYear))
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
            // Zero valid records means nothing would be written, so the user is told and
            // ExecuteFile stops before it disables the buttons.
            if (fc_Data.CountValid == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to correct within the selected criteria");
                return false;
            }

            return true;
        }

        //
        // methods - file create
        //
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // Cleared first so a retry does not append to lines left from an earlier run.
            // ExecuteFile passes the full file path in this parameter.
            FileContentsCIHI.Clear();

            //
            // load batch file CIHI content
            //
            using (DataSet batchDataSet = fc_Data.GetBatchFileContent())
            {
                // With no content dataset, no file is written and the method returns false.
                if (batchDataSet != null)
                {
                    // The row count is stored on fc_Data.BatchRecordCount and in the header line
                    // before any record line is built.
                    ContentRecordCount = batchDataSet.Tables[0].Rows.Count;

                    fc_Data.BatchRecordCount = ContentRecordCount;

                    progressBar.Value = 0;
                    progressBar.Maximum = ContentRecordCount;

                    int iteration;
                    
                    // The header is the first line and carries the row count. For example, 250
                    // rows give a header with count "250" followed by 250 record lines, 251 lines
                    // in all.
                    iteration = 0;

                    //add header row & count
                    FileContentsCIHI.Add(cGetControlHeaderCorrectCIHI_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                   fc_Control.BatchFileSettings.BatchYear,
                                                                   ContentRecordCount.ToString()));

                    //new record line
                    foreach (DataRow content in batchDataSet.Tables[0].Rows)
                    {
                        long recordID;

                        recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());
                    
                        // Each non-null row adds exactly one line to FileContentsCIHI, in dataset
                        // order.
                        CheckBatchRecordLineDAD(recordID, content);

                        UpdateProgressBarCreate(++iteration);
                    }

                    //
                    // create file
                    //
                    cCreateBatchFileStream.Execute(fileFolderPath, FileContentsCIHI);
                    // The whole buffer is passed to cCreateBatchFileStream in one call, after
                    // every line has been built.
                    return true;
                }
            }

            return false;
        }
        private bool CreateFileMADE(string fileFolderPath)
        {
            // Follows the same layout as the CIHI file: a header with the row count, then one line
            // per row from CheckBatchRecordLineMADE, written in one call.
            FileContentsMADE.Clear();

            //
            // load batch file MADE content
            //
            using (DataSet batchDataSet = fc_Data.GetBatchFileContentMADE())
            {
                if (batchDataSet != null) 
                { 
                // ContentRecordCount now holds the MADE row count, while fc_Data.BatchRecordCount
                // keeps the CIHI count.
                ContentRecordCount = batchDataSet.Tables[0].Rows.Count;

                progressBar.Value = 0;
                // The bar restarts from zero for the second file.
                progressBar.Maximum = ContentRecordCount;

                int iteration;

                iteration = 0;

                //add header row & count
                FileContentsMADE.Add(cGetControlHeaderCorrectMADE_DAD.Execute(fc_Control.BatchFileSettings.InstitutionDisplay,
                                                               fc_Control.BatchFileSettings.BatchYear,
                                                               ContentRecordCount.ToString()));

                //new record line
                foreach (DataRow content in batchDataSet.Tables[0].Rows)
                {
                    long recordID;

                    recordID = cCommonMethods.ParseLong(content["RecordID"].ToString());

                    CheckBatchRecordLineMADE(recordID, content);

                    UpdateProgressBarCreate(++iteration);
                }

                //
                // create file
                //
                cCreateBatchFileStream.Execute(fileFolderPath, FileContentsMADE);
                }
            }

            return true;
        }
        /// <summary>
        /// Builds one record line by joining the row's element columns in a fixed order. That order
        /// defines the file layout, so moving or inserting a column shifts every later field. A
        /// null row adds no line.
        /// </summary>
        private void CheckBatchRecordLineDAD(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder contentLine;
            
            contentLine = new StringBuilder();

            // Indexing a DataRow by a column name it lacks throws ArgumentException, so the
            // content query must return every column below. DBNull values become empty strings
            // through ToString.
            contentLine.Append(content["ControlElements"].ToString());
            contentLine.Append(content["Fiscal2022Elements"].ToString());
            contentLine.Append(content["ControlElements2"].ToString());
            contentLine.Append(content["DemographicElements"].ToString());
            contentLine.Append(content["AdmissionElements"].ToString());
            contentLine.Append(content["DischargeElements"].ToString());
            contentLine.Append(content["PatServiceElements"].ToString());
            contentLine.Append(content["ProviderElements"].ToString());
            contentLine.Append(content["DiagnosisElements"].ToString());
            contentLine.Append(content["CancerStageElements"].ToString());
            contentLine.Append(content["InterventionElements"].ToString());
            contentLine.Append(content["SCUElements"].ToString());
            contentLine.Append(content["BOPElements"].ToString());
            contentLine.Append(content["MentalElements"].ToString());
            contentLine.Append(content["BloodElements"].ToString());
            contentLine.Append(content["ReproductiveElements"].ToString());
            contentLine.Append(content["GrouperElements"].ToString());
            contentLine.Append(content["ProjectElements"].ToString());
            contentLine.Append(content["Fiscal2018Elements"].ToString());
            contentLine.Append(content["CJRRIntervElements"].ToString());
            contentLine.Append(content["CJRR1Elements"].ToString());
            contentLine.Append(content["CJRR2Elements"].ToString());
            contentLine.Append(content["CJRR3Elements"].ToString());
            contentLine.Append(content["CJRR4Elements"].ToString());
            contentLine.Append(content["Mental2Elements"].ToString());
            contentLine.Append(content["Blood2Elements"].ToString());

            FileContentsCIHI.Add(contentLine.ToString());
        }
        /// <summary>
        /// Uses the same scheme for the MADE file with its own column list. Only ControlElements
        /// and DemographicElements are column names shared by both layouts.
        /// </summary>
        private void CheckBatchRecordLineMADE(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            StringBuilder contentLine;

            contentLine = new StringBuilder();

            contentLine.Append(content["ControlElements"].ToString());
            contentLine.Append(content["DemographicElements"].ToString());
            contentLine.Append(content["AbstractIdentificationElements"].ToString());
            contentLine.Append(content["NonResidentInfoElements"].ToString());
            contentLine.Append(content["DeathInfoElements"].ToString());
            contentLine.Append(content["ObstetricalInformationElements"].ToString());
            contentLine.Append(content["NewbornStillbornInformationElements"].ToString());
            contentLine.Append(content["AlternateLevelCareElements"].ToString());
            contentLine.Append(content["MentalHealthElements"].ToString());
            contentLine.Append(content["SupplementalDataElements"].ToString());
            contentLine.Append(content["DesignationNonALCDelayElements"].ToString());
            contentLine.Append(content["FacilityTransfersElements"].ToString());
            contentLine.Append(content["EmergencyRoomElements"].ToString());
            contentLine.Append(content["NewField2008_2009Elements"].ToString());
            contentLine.Append(content["NewField2011_2012Elements"].ToString());
            contentLine.Append(content["NewField2013_2014Elements"].ToString());
            contentLine.Append(content["NewField2014_2015Elements"].ToString());
            contentLine.Append(content["AlternateLevelCareElements2"].ToString());

            FileContentsMADE.Add(contentLine.ToString());
        }

        //
        // methods - status
        //
        private void UpdateProgressBarVerify(int progress)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException above Maximum, so the step is
            // clamped first. For example, 120 rows against a maximum of 100 hold at 100 for the
            // last 20.
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress,
                                                          progressBar.Maximum,
                                                          fc_Data.CountSkip);
            progressBar.Value = progress;

            // DoEvents repaints the label and bar inside the long loop. It also processes pending
            // clicks and keys, which is why ExecuteVerify and ExecuteFile check button states on
            // entry.
            Application.DoEvents();
        }
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            // Same clamp and repaint as the verify version, but the label text is built with
            // fc_Data.CountInvalid.
            lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress,
                                                          progressBar.Maximum,
                                                          fc_Data.CountInvalid);
            progressBar.Value = progress;

            Application.DoEvents();
        }

        //
        // methods - record edit
        //
        private void FocusModule()
        {
            // pnlModule holds at most the single ModuleSubToolWindow added by LoadModule. The loop
            // focuses it and sets its input focus, and does nothing when it is absent.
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
        /// Builds the record editing area once: the module window in pnlModule and seven tool
        /// windows in pnlTools, all sharing Module. The flag is set before the tools are added
        /// because each AddTool method returns at once while it is false.
        /// </summary>
        private void LoadModule()
        {
            //only load module if it has not been previously loaded
            if (IsModuleControlLoaded) return;

            IsModuleControlLoaded = true;

            //add control
            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();

            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = Module.ModuleElement.ModuleTitle;

            moduleSubToolWindow.Fill(CoreController, Module);

            // Clearing first keeps pnlModule to one child, which the message-select handler relies
            // on when it focuses Controls[0].
            pnlModule.Controls.Clear();
            pnlModule.Controls.Add(moduleSubToolWindow);

            //add tools
            AddToolMessages();
            AddToolVisitHistory();
            AddToolGrouper();
            AddToolFieldAudit();
            AddToolRecordHistory();
            AddToolInterchangeHistory();
            AddToolFileCreateHistory();

            // All tools are hidden first, then the message list is shown as the default tool.
            HideTools();
            messageToolWindow.Visible = true;
        }
        /// <summary>
        /// Opens one record at the field a message points to. It leaves batch mode, loads the
        /// record, puts it in edit state, verifies it, focuses the module, then moves to the field
        /// occurrence. If the load fails, the panel is left unchanged.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            // IsBatchVerify was set true by BatchVerify and is cleared before the single-record
            // load.
            Module.IsBatchVerify = false;
            if (!cRecordLoad.Execute(Module, recordKey))
            {
                return;
            }

            DoEditRecord();
            DoVerifyRecord();

            FocusModule();

            // When the field lookup yields null, no navigation happens.
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }
        /// <summary>
        /// Enters edit only for a loaded record that is neither Idle nor already in Edit.
        /// cRecordEdit runs with message display skipped.
        /// </summary>
        private void DoEditRecord()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle ||
                Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }

            cRecordEdit.Execute(Module, eShowMessageStatus.Skip);
        }
        /// <summary>
        /// For a loaded, non-Idle record: closes Module.Messages, runs the system verify, and stops
        /// with cInvalidRequiredFields if the system or EMT result is Error. Otherwise it shows the
        /// modal fSplash dialog. Afterwards DoEditRecord runs, which re-enters edit only when the
        /// record is in neither Idle nor Edit.
        /// </summary>
        private void DoSaveRecord()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            //save
            DateTime start = DateTime.Now;
            Module.Messages.Close();

            IVerifyType verifyType;
            verifyType = cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true); //mode 2/ save

            TimeSpan elapsed = DateTime.Now.Subtract(start);

            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }

            start = DateTime.Now;
            fSplash windowSplash;
            windowSplash = new fSplash(Module);

            windowSplash.ShowDialog(); //splash controls save

            elapsed = DateTime.Now.Subtract(start);

            DoEditRecord();
        }
        /// <summary>
        /// Passes a loaded, non-Idle record to cRecordCancel; in any other case it does nothing.
        /// </summary>
        private void DoCancelRecord()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(Module);
        }
        /// <summary>
        /// Makes the same verify call as the save path, using the edit library from the current
        /// batch settings. Unlike DoSaveRecord, it does not act on the returned verify type.
        /// </summary>
        private void DoVerifyRecord()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            Module.Messages.Close();

            cRecordVerifySystem.Execute(Module, Module.Messages, fc_Control.BatchFileSettings.EditLibrary, true); //mode 2/ save
        }
        /// <summary>
        /// Opens the report viewer for Module, with empty strings for the last two arguments.
        /// </summary>
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(CoreController, Module, "", "");
        }
        /// <summary>
        /// Batch reports need only synced settings, not loaded batch data, so
        /// SetFileSettings(false) is enough. The report parameters come from cGetReportParameter
        /// with the flags "N" and "Y".
        /// </summary>
        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (!SetFileSettings(false))
            {
                return;
            }

            cLaunchReportSelect.Execute(CoreController,
                                        null,
                                        fc_Control.BatchFileSettings.InstitutionSystem,
                                        cGetReportParameter.Execute(fc_Control.BatchFileSettings,
                                        "N",
                                        "Y"),
                                        "File",
                                        null);
        }

        /// <summary>
        /// The tools all dock Fill in the same panel, so they are all hidden before one is shown.
        /// The guard matters because the fields are null until LoadModule runs.
        /// </summary>
        private void HideTools()
        {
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
        /// <summary>
        /// Each AddTool method uses the same order: construct with a fixed name, dock, set the
        /// caption from string resources, CreateSubTool, ActivateSubTool, then add to pnlTools.
        /// </summary>
        private void AddToolMessages()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            messageToolWindow = new MessageToolWindow("messageList", CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile);

            messageToolWindow.Dock = DockStyle.Fill;
            messageToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];

            // Selecting a field in the message tool moves the record editor to that field (see
            // messageToolWindow_MessageFieldSelected).
            messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;

            messageToolWindow.CreateSubTool(Module);

            //execute
            messageToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(messageToolWindow); //controls control
        }
        /// <summary>
        /// Creates and activates the visit history tool for Module, following the same sequence as
        /// the message tool.
        /// </summary>
        private void AddToolVisitHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", CoreController);

            visitHistoryToolWindow.Dock = DockStyle.Fill;
            visitHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            visitHistoryToolWindow.CreateSubTool(Module);

            //execute
            visitHistoryToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(visitHistoryToolWindow); //controls control
        }
        private void AddToolGrouper()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            grouperToolWindow = new GrouperToolWindow("grouper", CoreController);

            grouperToolWindow.Dock = DockStyle.Fill;
            grouperToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            grouperToolWindow.CreateSubTool(Module);

            //execute
            grouperToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(grouperToolWindow); //controls control
        }
        private void AddToolFieldAudit()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", CoreController);

            fieldAuditToolWindow.Dock = DockStyle.Fill;
            fieldAuditToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            fieldAuditToolWindow.CreateSubTool(Module);

            //execute
            fieldAuditToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(fieldAuditToolWindow); //controls control
        }
        private void AddToolRecordHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", CoreController);

            recordHistoryToolWindow.Dock = DockStyle.Fill;
            recordHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            recordHistoryToolWindow.CreateSubTool(Module);

            //execute
            recordHistoryToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(recordHistoryToolWindow); //controls control
        }
        private void AddToolInterchangeHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", CoreController);

            interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            interchangeHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            interchangeHistoryToolWindow.CreateSubTool(Module);

            //execute
            interchangeHistoryToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(interchangeHistoryToolWindow); //controls control
        }
        private void AddToolFileCreateHistory()
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            //control
            fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", CoreController);

            fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            fileCreateHistoryToolWindow.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            fileCreateHistoryToolWindow.CreateSubTool(Module);

            //execute
            fileCreateHistoryToolWindow.ActivateSubTool(Module); //execute

            pnlTools.Controls.Add(fileCreateHistoryToolWindow); //controls control
        }

        #region event handlers

        //
        // event handler - form
        //
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            //screen settings
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100); ;

            //load
            Build();
        }
        /// <summary>
        /// Key map: Esc closes, F7 saves, F8 cancels the record, F10 reports (Shift for the batch),
        /// F11 verifies (Shift for the whole batch), F12 creates the file. The shifted keys and F12
        /// match the toolbar tooltips.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        // Close raises FormClosing, which may cancel the close while settings are
                        // loaded.
                        Close();

                        break;
                    }

                case Keys.F7:
                    {
                        DoSaveRecord();

                        break;
                    }
                case Keys.F8:
                    {
                        DoCancelRecord();

                        break;
                    }
                case Keys.F10:
                    {
                        if (e.Shift)
                        {
                            DoReportBatch();
                        }
                        else
                        {
                            DoReportRecord();
                        }

                        break;
                    }
                case Keys.F11:
                    {
                        if (e.Shift)
                        {
                            ExecuteVerify(false);
                        }
                        else
                        {
                            DoVerifyRecord();
                        }

                        break;
                    }
                case Keys.F12:
                    {
                        // ExecuteFileNextBatch runs only after a successful create, the same as in
                        // the toolbar handler.
                        if (ExecuteFile()) ExecuteFileNextBatch();
                    
                        break;
                    }
            }
        }
        /// <summary>
        /// Asks before closing when fc_Control's settings are Loaded, and cancels the close on NO.
        /// Otherwise it resets batch data, closes the module if it was built, and saves the window
        /// layout for the user.
        /// </summary>
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // tsbWorkStandard_Click changes the status to WorkStandard before it calls Close, so
            // that path skips this prompt.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;

                    return;
                }
            }

            fc_Data.Reset();

            if (IsModuleControlLoaded)
            {
                Module.Close();
            }

            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        //
        // event handler - menu
        //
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
        /// The lock report needs only synced settings: the institution and the date range come from
        /// fc_Control.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (SetFileSettings(false))
            {
                cShowReportRecordLock.Execute(CoreController,
                                              fc_Control.BatchFileSettings.InstitutionSystem,
                                              fc_Control.BatchFileSettings.DateFrom,
                                              fc_Control.BatchFileSettings.DateTo,
                                              false);

            }
        }
        /// <summary>
        /// Shown only to coders or users with the ClearRecordLock profile element (see the
        /// constructor). It clears record locks for the synced institution and date range.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (SetFileSettings(false))
            {
                cClearRecordLockExcute.Execute(CoreController,
                                      fc_Control.BatchFileSettings.InstitutionSystem,
                                      fc_Control.BatchFileSettings.DateFrom, fc_Control.BatchFileSettings.DateTo);
            }
        }
        private void tsbReset_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Offers to leave file create only when settings are loaded and the current load has
        /// messages. On Yes it sets IsWorkStandard, marks the settings WorkStandard and closes the
        /// window.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            //pre-execute validation
            if (!(cCheckLogInStatus.GetInstance().Execute()))
            {
                return;
            }
            
            // BatchFileMessages is checked for null before Count because a settings reset sets it
            // to null.
            if (fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
                BatchFileMessages != null &&
                BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    IsWorkStandard = true;
                    fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;

                    Close();
                }
            }
        }

        //
        // event handler - toolbar
        //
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

        //
        // event handler - tools menu
        //
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            // Menu tools do nothing until a message selection has built the module area.
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
            // The message list is only made visible. The other tool handlers call ShowSubTool with
            // Module before showing their window.
            messageToolWindow.Visible = true;
        }
        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            HideTools();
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
            fileCreateHistoryToolWindow.ShowSubTool(Module);
            fileCreateHistoryToolWindow.Visible = true;
        }

        //
        // event handler - child controls
        //
        private void fc_Control_FileSettingsReset()
        {
            // Re-enabling both buttons clears the disabled state left by a finished create, so the
            // new settings can be verified and created.
            tsbBatchVerify.Enabled = true;
            tsbFileCreate.Enabled = true;

            fc_Data.Reset();

            batchFileMessageList.Clear();

            lblProgress.Text = "No Records Selected";
            progressBar.Value = 0;

            if (IsModuleControlLoaded)
            {
                // Runs only if the module area was built. IsModuleControlLoaded stays true, so
                // later selections reuse the existing panel and tools.
                Module.Close();
            }

            // Stays null until the next successful LoadFileSettings.
            BatchFileMessages = null;
        }
        /// <summary>
        /// Only messages for the CurrentDAD module open a record. For other messages the handler
        /// only refocuses the module panel, if it exists.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            if (moduleID == eModuleID.CurrentDAD)
            {
                LoadModule();

                if (!IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Exception, "Failed to load record, module is not set up");

                    if (pnlModule.Controls.Count > 0)
                    {
                        pnlModule.Controls[0].Focus();
                    }
                    return;
                }
                
                LoadRecord(recordID, fieldKey, occurrence);
            }

            if (pnlModule.Controls.Count > 0)
            {
                pnlModule.Controls[0].Focus();
            }
        }
        /// <summary>
        /// Moves the editor to the field and occurrence of the chosen message. Nothing happens when
        /// the message has no field or the key does not resolve.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!IsModuleControlLoaded)
            {
                return;
            }

            if (messageField == null)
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
    }
}
