/*
 * Builds SDS deletion submission files from batch settings and shows the records that belong to
 * them. fc_Control holds the batch settings and fc_Data loads the batch records. ExecuteFile
 * checks the settings, writes a CIHI file and, when the province allows it, a MADE file. It then
 * runs the batch record update statements, advances the sequence number and deletes the user's
 * batch locks. The Module is created when the form loads. The record editor panel and the tool
 * windows are built only the first time a message row for a CurrentSDS record is selected.
 * IsModuleControlLoaded guards every method that touches the module or the tool windows. Keyboard
 * shortcuts and toolbar buttons call the same Do* methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class fFileCreateDeleteSDS : Form
    {
        #region tool window settings

        /// <summary>
        /// The tool window fields stay null until LoadModule creates them, so every method that
        /// reads them checks IsModuleControlLoaded first.
        /// </summary>
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        #endregion tool window settings

        public fFileCreateDeleteSDS(ICoreController coreController)
        {
            // InitializeComponent must run first because every control set up below is created
            // there.
            this.InitializeComponent();
            // CoreController is stored before anything else reads it through this.CoreController,
            // as the tsbClrLock visibility check does a few lines down.
            this.CoreController = coreController;
            // Module stays null until FormLoad_EventHandler calls Build, so no method that
            // dereferences Module may run before the form has loaded.
            this.Module = null;
            // BatchFileMessages stays null until LoadFileSettings succeeds, and
            // fc_Control_FileSettingsReset sets it back to null.
            this.BatchFileMessages = null;
            // Each create method clears its own list before filling it, so these lists are
            // allocated once here and reused for every file.
            this.FileContentsCIHI = new List<string>();
            this.FileContentsMADE = new List<string>();
            this.ContentRecordCount = 0;
            // LoadModule sets this flag to true the first time it runs, and no shown code sets it
            // back to false.
            this.IsModuleControlLoaded = false;

            //------------------------------------------------------------------
            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            //------------------------------------------------------------------
            // Initialize
            this.Text = " WinRecs Tools - SDS File Create - Deletion ";
            // The clear-lock button is shown to LORLANIX coder users, or when the ClearRecordLock
            // profile element is exactly the string "1".
            this.tsbClrLock.Visible = 
                this.CoreController.CoreControlDetail.User.IsLORLANIXCoder ||
                (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1");
            // No shown code makes tsbReset or tlStatus visible again after this point.
            this.tsbReset.Visible = false;
            this.tlStatus.Visible = false;

            // Tools Menus
            this.tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            // Each menu caption comes from the string resource table, so these values replace the
            // designer text.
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

            // Tools to show
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            // The three edit-access checks below only hide menu items. They never make any item
            // visible.
            if (coreController.CoreControlDetail.UserModuleOperations
                [eModuleID.ChartLocator][eOperation.Edit] ==
                    eOperationAccess.No
                )
            {
                this.tmuChartAct.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations
                [eModuleID.ChartDeficiency][eOperation.Edit] ==
                    eOperationAccess.No
                )
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            if (coreController.CoreControlDetail.UserModuleOperations
                [eModuleID.ReleaseInformation][eOperation.Edit] ==
                    eOperationAccess.No
                )
            {
                this.tmuRequestHist.Visible = false;
                // tmuChartDef can be hidden here by ReleaseInformation access as well as by
                // ChartDeficiency access above.
                this.tmuChartDef.Visible = false;
            }

            // These items are hidden unconditionally, which overrides the access-based visibility
            // above for every item except tmuRecordHist. The items left possibly visible are the
            // message list, visit history, grouper, field audit, record history, interface history
            // and file history, and each of these has a Click handler wired below.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;

            // Initial Buttons visibility
            this.tsbBatchVerify.Visible = false;
            // The message split container stays hidden for the form's whole life in the shown
            // code, so the message list and module area are not displayed.
            this.spcMessages.Visible = false;

            //------------------------------------------------------------------
            // Events
            this.Load += new EventHandler(this.FormLoad_EventHandler);
            // The designer sets KeyPreview to true, so this handler sees function keys before the
            // focused child control does.
            this.KeyDown += new KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
            // tsbBatchVerify is hidden in the constructor, and its handler has an empty body.
            this.tsbBatchVerify.Click += new EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new EventHandler(this.tsbBatchReport_Click);
            this.tsbChkLock.Click += new EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new EventHandler(this.tsbReset_Click);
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

            // When the settings control resets its file settings, the form clears everything that
            // depends on the previous batch.
            this.fc_Control.FileSettingsReset += this.fc_Control_FileSettingsReset;
            // Selecting a message row builds the module panel on first use and loads that record
            // into it.
            this.batchFileMessageList.BatchFileMessageRecordSelect += this.batchFileMessageList_BatchFileMessageRecordSelect;
        }

        #region settings

        /// <summary>
        /// CoreController gives access to the user, the profile, the string resources and the
        /// module factory used throughout the form.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Module is the CurrentSDS module created in Build. LoadModule and the record commands all
        /// work on this one instance.
        /// </summary>
        private IModule Module { get; set; }
        private cBatchFileMessages BatchFileMessages { get; set; }
        /// <summary>
        /// The CIHI output is held as one string per file line. Index 0 is the control header, and
        /// then there is one line per data row.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        private List<string> FileContentsMADE { get; set; }
        /// <summary>
        /// Each create method overwrites ContentRecordCount. Once a MADE file has been written, it
        /// holds the MADE row count rather than the CIHI count.
        /// </summary>
        private int ContentRecordCount { get; set; }
        private bool IsModuleControlLoaded { get; set; }

        #endregion settings

        #region methods

        private void Build()
        {
            // The module is created with the current user's role. LoadModule reads
            // Module.ModuleElement, so Build must have run before any record selection.
            this.Module = this.CoreController.CreateModule(eModuleOwner.System, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentSDS);
            // fc_Control gets the core controller here, before any of its settings are synced.
            this.fc_Control.Initialize(this.CoreController);
        }

        /// <summary>
        /// sets file settings and create file
        /// </summary>
        /// <returns>true if file info set correctly</returns>
        private bool ExecuteFile()
        {
            // check log and settings, get batch data
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                // Every check before the buttons are disabled returns without changing any state,
                // so a failed check leaves the form ready for another attempt.
                return false;
            }
            // The enabled state of tsbFileCreate is the re-entry guard for both the button and the
            // F12 key. It is disabled below and stays disabled after a successful create. It is
            // enabled again only by a CIHI failure, by ExecuteFileNextBatch, or by
            // fc_Control_FileSettingsReset.
            if (!this.tsbFileCreate.Enabled) {
                return false;
            }
            // Passing true syncs the settings in create mode. It then runs the warning checks, the
            // error checks and the batch data load, in that order.
            if (!this.LoadFileSettings(true)) {
                return false;
            }

            // lock buttons
            this.tsbBatchVerify.Enabled = false;
            // Disabling the buttons here also blocks a second create while UpdateProgressBarCreate
            // calls Application.DoEvents during the write loop.
            this.tsbFileCreate.Enabled = false;

            //------------------------------------------------------------------
            // Create Files
            bool isMADECreated = false;
            // The folder and file name are joined with a single backslash, so FileFolder is
            // expected to have no trailing separator.
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            // Name slot 0 holds the CIHI file name and slot 1 holds the MADE file name. Both are
            // built from the batch year, the institution display value and the current sequence
            // number.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameDeleteCIHI_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
            string fileFullPath = fileFolderPath + @"\" + this.fc_Control.BatchFileSettings.GetFileName(0);
            // fileFullPathMade stays empty when no MADE file is written, and it is passed to
            // DisplayCreatedFiles in that state.
            string fileFullPathMade = "";

            // create CIHI file
            if (!this.CreateFileCIHI(fileFullPath)) {
                // CreateFileCIHI returns false only when fc_Data returned no data set. In that
                // case the buttons are re-enabled, and no batch records are updated and no locks
                // are deleted.
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }

            // create MADE file
            if (cCheckMADE.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber))) {
                this.fc_Control.BatchFileSettings.SetFileName(1, cGetFileNameDeleteMADE_SDS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.SequenceNumber));
                fileFullPathMade = fileFolderPath + @"\" + this.fc_Control.BatchFileSettings.GetFileName(1);
                // CreateFileMADE always returns true, so isMADECreated is true whenever this
                // branch runs, even if no MADE data set came back.
                isMADECreated = this.CreateFileMADE(fileFullPathMade);
            }

            // update batch records
            ICommands commands = this.fc_Data.BatchRecordCommands(isMADECreated);
            cDataAccess.GetInstance().ExecuteStatements(commands);
            // The sequence number is advanced after the updates have run, so a following
            // ExecuteFile call builds new file names instead of overwriting these files.
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();

            //------------------------------------------------------------------
            // unlock batches
            cBatchLock.Delete(
                this.CoreController.CoreControlDetail.User.UserID,
                eModuleType.SDS,
                this.fc_Control.BatchFileSettings.CareType,
                this.fc_Control.BatchFileSettings.InstitutionSystem,
                this.fc_Control.BatchFileSettings.DateFrom,
                this.fc_Control.BatchFileSettings.DateTo
                );

            // show file created info
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, fileFullPath, fileFullPathMade);

            //------------------------------------------------------------------
            return true;
        }

        /// <summary>
        /// This handler runs only after a successful ExecuteFile. When fc_Data reports more than
        /// 999 complete records (1000 or more), it offers to build one more file. It calls
        /// ExecuteFile but not itself, so at most one extra file comes from each call.
        /// </summary>
        private void ExecuteFileNextBatch()
        {
            if (this.fc_Data.CountCompleteBatch > 999) {
                if (
                    cShowMessageWindow.Execute(
                    eMessageType.Question,
                    "This file contained the maximum 999 records, there are still more records in this batch period. " +
                    "Would you like to create the next file now?"
                    ) == eMessageResponse.Yes
                ) {
                    // Both controls are reset, and the buttons that ExecuteFile left disabled are
                    // re-enabled. Without this, the guard at the top of ExecuteFile would reject
                    // the second run.
                    this.fc_Control.Reset();
                    this.fc_Data.Reset();

                    this.tsbBatchVerify.Enabled = true;
                    this.tsbFileCreate.Enabled = true;

                    this.ExecuteFile();
                }
            }
        }

        private bool SetFileSettings(bool isCreate)
        {
            // SyncSettings receives the isCreate flag. Create runs pass true, and the report and
            // lock tools pass false.
            if (!this.fc_Control.SyncSettings(isCreate)) {
                return false;
            }

            // The batch key is rebuilt from the freshly synced settings, so fc_Data always keys on
            // the current selection.
            this.fc_Data.SetUpBatchKey();
            return true;
        }

        private bool LoadFileSettings(bool isCreate)
        {
            // Warnings run before errors. When a batch is already loaded, the warning checks are
            // skipped and only the error checks run.
            if (!this.SetFileSettings(isCreate)) {
                return false;
            }

            // check Warnings and Errors when trying to create files
            if (!this.CheckFileSettingsWarn()) {
                return false;
            }
            if (!this.CheckFileSettingsError()) {
                return false;
            }

            // sync data
            eLoadFile loadResult;
            // A batch that is already loaded is synced against the new settings rather than loaded
            // again from the module's core controller.
            if (this.fc_Data.BatchLoaded) {
                loadResult = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else {
                loadResult = this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings);
            }

            // Both No and Fail stop the create without writing anything. Only a result other than
            // these two reaches the new message object below.
            if (loadResult == eLoadFile.No) {
                return false;
            }
            if (loadResult == eLoadFile.Fail) {
                return false;
            }

            // A new message collection is created for every successful load. Any earlier one is
            // replaced.
            this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);
            return true;
        }

        private bool CheckFileSettingsError()
        {
            //------------------------------------------------------------------
            // Errors
            if (!cFileCreateCommon.ValidModuleAccess()) {
                return false;
            }
            // The return value of ValidModuleWriteAccess is not tested, so this call never stops
            // the sequence.
            cFileCreateCommon.ValidModuleWriteAccess();
            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings)) {
                return false;
            }
            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear)) {
                return false;
            }
            // The facility file check appears in both check methods. It runs here as an error when
            // IsFileCreate is set, and among the warnings when it is not. The file name passed is
            // SDS_FI_ followed by the batch year.
            if (this.fc_Control.BatchFileSettings.IsFileCreate) {
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "SDS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) {
                    return false;
                }
            }

            // The user must hold the SDS batch locks that match these settings. ExecuteFile
            // deletes those same locks after a successful create.
            if (!cFileCreateCommon.ValidHasBatchLocks(
                this.CoreController.CoreControlDetail.User.UserID,
                eModuleType.SDS,
                this.fc_Control.BatchFileSettings
                )) {
                return false;
            }
            // The record lock check works on the SDS module type and the settings only, with no
            // user ID.
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(
                eModuleType.SDS,
                this.fc_Control.BatchFileSettings
                )) {
                return false;
            }

            return true;
        }

        private bool CheckFileSettingsWarn()
        {
            // Warnings apply only to the first load of a batch. Once fc_Data holds data, this
            // returns true at once.
            if (this.fc_Data.BatchLoaded) {
                return true;
            }

            //------------------------------------------------------------------
            // Warnings
            if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings)) {
                return false;
            }
            if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings)) {
                return false;
            }
            if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings)) {
                return false;
            }
            // The facility file check is only a warning when IsFileCreate is false, as it is
            // counted as an error in CheckFileSettingsError when true.
            if (!this.fc_Control.BatchFileSettings.IsFileCreate) {
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "SDS_FI_" + this.fc_Control.BatchFileSettings.BatchYear)) {
                    return false;
                }
            }
            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings)) {
                return false;
            }
            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Despite the parameter name, ExecuteFile passes the full file path here. The return value
        /// is true only when fc_Data returned a data set, and a null data set writes no file.
        /// </summary>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // reset file contents
            this.FileContentsCIHI.Clear();

            // get record count
            DataSet dataSet = this.fc_Data.GetBatchFileContent();

            // if there are records
            if (dataSet != null) {
                // The data set is disposed when this block ends. The file is written afterwards
                // from the lines already copied into FileContentsCIHI.
                using (dataSet) {
                    // get record count
                    this.ContentRecordCount = dataSet.Tables[0].Rows.Count;
                    // The CIHI row count is passed back to fc_Data. CreateFileMADE does not do
                    // this, so fc_Data keeps the CIHI count.
                    this.fc_Data.BatchRecordCount = this.ContentRecordCount;

                    // The bar restarts from zero with one step per data row. For 250 rows, Maximum
                    // becomes 250 and the last call sets Value to 250.
                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;
                    // idx is pre-incremented before each update, so the first row reports 1 and
                    // the last row reports the row count.
                    int idx = 0;

                    //------------------------------------------------------------------
                    // add file control header to file contents
                    this.FileContentsCIHI.Add(
                        cGetControlHeaderDeleteCIHI_SDS.Execute(
                        this.fc_Control.BatchFileSettings.InstitutionDisplay,
                        this.fc_Control.BatchFileSettings.BatchYear,
                        this.ContentRecordCount.ToString()
                        )
                    );

                    // loop through and fill
                    foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows) {
                        // for each row, send to batch line check
                        long recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());
                        // add DataRow
                        this.CheckBatchRecordLineSDS(recordID, dataRow);
                        // progress bar
                        this.UpdateProgressBarCreate(++idx);
                    }
                }

                // create file
                cCreateBatchFileStream.Execute(
                    fileFolderPath,
                    this.FileContentsCIHI
                    );
            }

            // The local variable still refers to the disposed data set, so this test only reports
            // whether fc_Data returned one. For 250 rows the file holds 251 lines: the header
            // carrying "250", then one line per row.
            return dataSet != null;
        }

        /// <summary>
        /// This mirrors CreateFileCIHI for the MADE layout, but it returns true even when fc_Data
        /// returns no data set and no file is written.
        /// </summary>
        private bool CreateFileMADE(string fileFolderPath)
        {
            // reset file contents
            this.FileContentsMADE.Clear();

            // get record count
            DataSet dataSet = this.fc_Data.GetBatchFileContentMADE();

            // if there are records
            if (dataSet != null) {
                // The MADE header also carries the row count. The lines are copied out before the
                // data set is disposed.
                using (dataSet) {
                    // get record count
                    this.ContentRecordCount = dataSet.Tables[0].Rows.Count;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = this.ContentRecordCount;
                    int idx = 0;

                    //------------------------------------------------------------------
                    // add file control header to file contents
                    this.FileContentsMADE.Add(
                        cGetControlHeaderDeleteMADE_SDS.Execute(
                        this.fc_Control.BatchFileSettings.InstitutionDisplay,
                        this.fc_Control.BatchFileSettings.BatchYear,
                        this.ContentRecordCount.ToString()
                        )
                    );

                    // loop through and fill
                    foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows) {
                        // for each row, send to batch line check
                        long recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());
                        // add DataRow
                        this.CheckBatchRecordLineMADE(recordID, dataRow);
                        // progress bar
                        this.UpdateProgressBarCreate(++idx);
                    }
                }

                // create file
                cCreateBatchFileStream.Execute(
                    fileFolderPath,
                    this.FileContentsMADE
                    );
            }

            // Because this always returns true, ExecuteFile cannot tell a written MADE file from a
            // skipped one.
            return true;
        }

        private void CheckBatchRecordLineSDS(long recordID, System.Data.DataRow content)
        {
            // A null row adds no line to the file, while the header count is still the full row
            // count of the table.
            if (content == null) {
                return;
            }

            //------------------------------------------------------------------
            // add the whole dataRow to the file contents
            StringBuilder stringBuilder = new StringBuilder();
            // Each CIHI line is the ControlElements column followed by 20999 spaces. A 3-character
            // value gives a 21002-character line.
            stringBuilder.Append(content["ControlElements"].ToString());
            stringBuilder.Append(new string(' ', 20999));

            this.FileContentsCIHI.Add(stringBuilder.ToString());
        }

        private void CheckBatchRecordLineMADE(long recordID, System.Data.DataRow content)
        {
            // MADE lines are the ControlElements value exactly as stored, with no padding.
            if (content == null) {
                return;
            }

            //------------------------------------------------------------------
            // add the whole dataRow to the file contents
            this.FileContentsMADE.Add(content["ControlElements"].ToString());
        }

        /// <summary>
        /// Values above Maximum are clamped down to it before being assigned, so the ProgressBar
        /// never receives an out-of-range value.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            // update record count count
            if (progress > this.progressBar.Maximum) {
                progress = this.progressBar.Maximum;
            }

            // The label text comes from the shared helper and is given the progress, the maximum
            // and zero as arguments.
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, 0);
            this.progressBar.Value = progress;
            // DoEvents processes pending window messages so the label and bar repaint during the
            // write loop on the UI thread. Clicks and key presses are processed as well.
            Application.DoEvents();
        }

        //----------------------------------------------------------------------
        // Methods

        private void FocusModule()
        {
            // LoadModule clears pnlModule and adds a single ModuleSubToolWindow, so the first
            // match is the only one. Both control focus and its own input focus are set.
            foreach (Control control in this.pnlModule.Controls) {
                if (control is ModuleSubToolWindow) {
                    control.Focus();
                    ((ModuleSubToolWindow)control).SetInputFocus();
                    break;
                }
            }
        }

        private void LoadModule()
        {
            // The module panel and tool windows are built only once. Later calls return here and
            // reuse them for each record.
            if (this.IsModuleControlLoaded) {
                return;
            }
            this.IsModuleControlLoaded = true;

            // add module control
            ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
            moduleSubToolWindow.Dock = DockStyle.Fill;
            moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
            moduleSubToolWindow.Fill(this.CoreController, this.Module);
            // Clearing first keeps pnlModule to the one sub tool window that FocusModule expects.
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add(moduleSubToolWindow);

            // add tools in tool panel
            this.AddToolMessages();
            // Every tool window is docked to fill pnlTools, so they all occupy the same area.
            // Visibility decides which one is seen.
            this.AddToolVisitHistory();
            this.AddToolGrouper();
            this.AddToolFieldAudit();
            this.AddToolRecordHistory();
            this.AddToolInterchangeHistory();
            this.AddToolFileCreateHistory();

            // The message list is the tool shown by default after the first load.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            // A record can only be loaded into a module panel that has already been built.
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // clear verification mode
            this.Module.IsBatchVerify = false;

            // load record
            if (!cRecordLoad.Execute(this.Module, recordKey)) {
                // When cRecordLoad fails, the rest of the method is skipped: no edit, no verify,
                // no focus change and no field navigation.
                return;
            }
            // Edit runs before verify, so the verify messages reflect the record in its edit
            // state, and both helpers skip an Idle record.
            this.DoEditRecord();
            this.DoVerifyRecord();

            // focus control back
            this.FocusModule();

            // scroll to field
            IField field = this.Module.Fields[fieldKey];
            if (field != null) {
                // Navigation uses the field's multiple index together with the occurrence number,
                // so repeating fields scroll to the right instance.
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        private void DoEditRecord()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            // Edit is skipped for Idle and Read states. cRecordEdit is called only for any other
            // state, and its messages are skipped.
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Read) {
                return;
            }

            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        private void DoSaveRecord()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }

            // verify before save
            this.Module.Messages.Close();
            // The verification uses the edit library from the current batch settings, so running
            // it before the settings are synced uses whatever EditLibrary holds at that time.
            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
            // An error from either the system check or the EMT check blocks the save. The user is
            // then told about the invalid required fields.
            if (verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error) {
                cInvalidRequiredFields.Execute();
                return;
            }

            // save
            new fSplash(this.Module).ShowDialog();

            // After the modal fSplash dialog closes, DoEditRecord is called again. It calls
            // cRecordEdit unless the record state is now Idle or Read.
            DoEditRecord();
        }

        private void DoCancelRecord()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }

            // Cancel is passed to cRecordCancel for any state except Idle.
            cRecordCancel.Execute(this.Module);
        }

        private void DoVerifyRecord()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) {
                return;
            }

            // This is the same verification as in DoSaveRecord, but its result is not examined.
            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, true);
        }

        private void DoReportRecord()
        {
            // A record report opens with empty strings for the last two arguments, and it has no
            // IsModuleControlLoaded check.
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }

        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return;
            }
            // The batch report needs synced settings but skips the warning and error checks and
            // does not load batch data.
            if (!this.SetFileSettings(false)) {
                return;
            }

            //------------------------------------------------------------------
            // show report
            cLaunchReportSelect.Execute(
                this.CoreController,
                null,
                this.fc_Control.BatchFileSettings.InstitutionSystem,
                this.fc_Control.BatchFileSettings.InstitutionDisplay,
                "File",
                null
                );
        }

        private void HideTools()
        {
            // Before LoadModule runs, every tool window field is null. This guard keeps the
            // assignments below from dereferencing them.
            if (!this.IsModuleControlLoaded) {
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
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // The first constructor argument is a fixed name for the tool. The message tool takes
            // the user and profile, while the other tools take the core controller.
            this.messageToolWindow = new MessageToolWindow(
                "messageList",
                this.CoreController.CoreControlDetail.User,
                this.CoreController.CoreControlDetail.Profile
                );

            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            // Picking a message field here moves the module to that field through
            // messageToolWindow_MessageFieldSelected.
            this.messageToolWindow.MessageFieldSelected += messageToolWindow_MessageFieldSelected;
            // Each tool is created and activated against the same Module before it is added to
            // pnlTools, and this pattern repeats in the other AddTool methods.
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        private void AddToolVisitHistory()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // Visit history is created hidden in effect, since LoadModule calls HideTools straight
            // after all the tools are added.
            this.visitHistoryToolWindow = new VisitHistoryToolWindow(
                "visitHistory",
                this.CoreController
                );

            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        private void AddToolGrouper()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.grouperToolWindow = new GrouperToolWindow(
                "grouper",
                this.CoreController
                );

            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        private void AddToolFieldAudit()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.fieldAuditToolWindow = new FieldAuditToolWindow(
                "fieldAudit",
                this.CoreController
                );

            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        private void AddToolRecordHistory()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.recordHistoryToolWindow = new RecordHistoryToolWindow(
                "recordHistory",
                this.CoreController
                );

            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        private void AddToolInterchangeHistory()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow(
                "interchangeHistory",
                this.CoreController
                );

            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        private void AddToolFileCreateHistory()
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // File create history follows the same create, activate and add sequence as the other
            // tools.
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow(
                "fileCreateHistory",
                this.CoreController
                );

            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        #endregion

        #region event handling

        //----------------------------------------------------------------------
        // Form
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // Saved screen settings for this user are applied first, and then Build creates the
            // module and initializes fc_Control.
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
            this.Build();
        }

        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which goes through FormClosing_EventHandler and its
            // confirmation prompt.
            if (e.KeyCode == Keys.Escape) {
                this.Close();
                return;
            }

            if (e.KeyCode == Keys.F7) {
                this.DoSaveRecord();
                return;
            }

            if (e.KeyCode == Keys.F8) {
                this.DoCancelRecord();
                return;
            }

            // Shift+F10 opens the batch report, and plain F10 opens the record report.
            if (e.KeyCode == Keys.F10) {
                if (e.Shift) {
                    this.DoReportBatch();
                }
                else {
                    this.DoReportRecord();
                }
                return;
            }

            // F11 verifies the current record whether or not Shift is held.
            if (e.KeyCode == Keys.F11) {
                this.DoVerifyRecord();
                return;
            }

            if (e.KeyCode == Keys.F12) {
                // The next-batch prompt only follows a create that succeeded.
                if (this.ExecuteFile()) this.ExecuteFileNextBatch();
                return;
            }
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // The user is asked to confirm only when the settings status is Loaded. Answering NO
            // cancels the close and skips all cleanup below.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded) {
                if (
                    cShowMessageWindow.Execute(
                    eMessageType.Question,
                    "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? "
                    ) == eMessageResponse.NO
                ) {
                    e.Cancel = true;
                    return;
                }
            }

            // Batch data is reset and the module is closed before the screen settings are saved.
            this.fc_Data.Reset();

            if (this.IsModuleControlLoaded) {
                this.Module.Close();
            }
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }

        //----------------------------------------------------------------------
        // Top Tool Panel
        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
        }

        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            // The button follows the same path as the F12 key.
            if (this.ExecuteFile()) this.ExecuteFileNextBatch();
        }

        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            this.DoReportBatch();
        }

        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return;
            }
            // The lock report uses synced settings in non-create mode without the warning and
            // error checks. It passes the institution and date range.
            if (!this.SetFileSettings(false)) {
                return;
            }

            //------------------------------------------------------------------
            cShowReportRecordLock.Execute(
                this.CoreController,
                this.fc_Control.BatchFileSettings.InstitutionSystem,
                this.fc_Control.BatchFileSettings.DateFrom,
                this.fc_Control.BatchFileSettings.DateTo,
                false
                );
        }

        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return;
            }
            // Clearing locks uses the same non-create sync as checking them. The button itself is
            // visible only to users allowed by the constructor check.
            if (!this.SetFileSettings(false)) {
                return;
            }

            //------------------------------------------------------------------
            cClearRecordLockExcute.Execute(
                this.CoreController,
                this.fc_Control.BatchFileSettings.InstitutionSystem,
                this.fc_Control.BatchFileSettings.DateFrom,
                this.fc_Control.BatchFileSettings.DateTo
                );
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
        }

        //----------------------------------------------------------------------
        // Bottom Tool Panel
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
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // Unlike the other tool items, the message list is shown without a ShowSubTool call.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }

        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            // Each tool item hides every tool, refreshes the chosen one for the current module
            // through ShowSubTool, and then makes it visible.
            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }

        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }

            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        //----------------------------------------------------------------------
        // File Controls
        private void fc_Control_FileSettingsReset()
        {
            // These buttons are re-enabled because ExecuteFile leaves them disabled after a
            // successful create.
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            // Batch data, the message list, the progress label and the bar are returned to their
            // starting values. The label text matches the designer default.
            this.fc_Data.Reset();
            this.batchFileMessageList.Clear();
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;
            if (this.IsModuleControlLoaded) {
                // The module is closed, but IsModuleControlLoaded stays true, so the next record
                // selection reuses the same panel and tool windows.
                this.Module.Close();
            }

            this.BatchFileMessages = null;
        }

        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // Only messages for CurrentSDS records load into the panel. Other module IDs only move
            // focus.
            if (moduleID == eModuleID.CurrentSDS) {
                this.LoadModule();
                if (!this.IsModuleControlLoaded) {
                    cShowMessageWindow.Execute(
                        eMessageType.Information,
                        "Failed to load record, module is not set up"
                        );
                }
                else {
                    this.LoadRecord(recordID, fieldKey, occurrence);
                }
            }

            // The first control in pnlModule receives focus whenever one exists, even when no
            // record was loaded.
            if (this.pnlModule.Controls.Count > 0) {
                this.pnlModule.Controls[0].Focus();
            }
        }

        //----------------------------------------------------------------------
        // tools event
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if (!this.IsModuleControlLoaded) {
                return;
            }
            // A selected message without a field does nothing, and an unknown field key is ignored
            // in the same way.
            if (messageField == null) {
                return;
            }

            IField field = this.Module.Fields[messageField.FieldKey];
            if (field != null) {
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }

        #endregion event handling
    }
}
