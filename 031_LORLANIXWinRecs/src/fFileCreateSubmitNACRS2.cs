using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    // Form window for the Batch Interchange (File Create - Submission CIHI)
    public partial class fFileCreateSubmitNACRS2 : Form
    {
        #region Fields

        // Tool windows
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        #endregion


        #region Constructors and Finalizers

        // Definition
        public fFileCreateSubmitNACRS2
        (
            ICoreController coreController,
            cBatchFileSettings batchFileSettings
        )
        {
            this.InitializeComponent();

            this.IsWorkStandard = false;

            // This stays null until LoadFileSettings succeeds, and a settings reset sets it back
            // to null.
            this.BatchFileMessages = null;

            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;

            // The module is created in Build when the form loads, not here.
            this.Module = null;

            this.FileContentsCIHI = new List<string>();

            this.IsModuleControlLoaded = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            // This replaces the caption set by the designer.
            this.Text = " WinRecs Tools - NACRS - Level: 2 File Create - Submission ";

            // Clear-lock is shown to LORLANIX coders, or to anyone whose profile element is exactly
            // "1".
            this.tsbClrLock.Visible = (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder || (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")) ? true : false;

            // Reset is shown only to LORLANIX coders.
            this.tsbReset.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder;

            // This stays disabled until a batch verify leaves messages.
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

            // Record update history is shown only when this profile element parses as true.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }

            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }

            if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }


            // Whatever the access checks above decided, these items are always hidden. Only the
            // message list, visit history, grouper, field audit, record history (when the profile
            // allows it), interface history and file history can appear, and only those have click
            // handlers.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;


            this.Load += this.FormLoad_EventHandler;
            this.KeyDown += this.FormKeyDown_EventHandler;
            this.FormClosing += this.FormClosing_EventHandler;

            this.tsbBatchVerify.Click += new System.EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new System.EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new System.EventHandler(this.tsbBatchReport_Click);
            this.tsbChkLock.Click += new System.EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new System.EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            this.tsbWorkStandard.Click += new System.EventHandler(this.tsbWorkStandard_Click);

            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            this.tbCancel.Click += new System.EventHandler(this.tbCancel_Click);
            this.tbVerify.Click += new System.EventHandler(this.tbVerify_Click);
            this.tbReports.Click += new System.EventHandler(this.tbReports_Click);

            this.tmuMessageList.Click += new System.EventHandler(this.tmuMessageList_Click);
            this.tmuVisitH.Click += new System.EventHandler(this.tmuVisitH_Click);
            this.tmuGrouper.Click += new System.EventHandler(this.tmuGrouper_Click);
            this.tmuFieldAuditHist.Click += new System.EventHandler(this.tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new System.EventHandler(this.tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new System.EventHandler(this.tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new System.EventHandler(this.tmuFileHist_Click);


            this.fc_Control.FileAllowCreate += this.fc_Control_FileAllowCreate;
            this.fc_Control.FileSettingsReset += this.fc_Control_FileSettingsReset;

            this.batchFileMessageList.BatchFileMessageRecordSelect += this.batchFileMessageList_BatchFileMessageRecordSelect;
        }

        #endregion


        #region Properties

        // Flag indicating the user chose to work in the standard environment
        public bool IsWorkStandard
        {
            get;
            private set;
        }

        // The verification messages
        public cBatchFileMessages BatchFileMessages
        {
            get;
            private set;
        }

        // Core controller
        private ICoreController CoreController
        {
            get;
            set;
        }

        // Batch interchange settings passed to the window
        private cBatchFileSettings LoadBatchFileSettings
        {
            get;
            set;
        }

        // Module object
        private IModule Module
        {
            get;
            set;
        }

        // FileContents Output for CIHI format
        private List<string> FileContentsCIHI
        {
            get;
            set;
        }

        // Flag indicating whether the module control has been loaded
        private bool IsModuleControlLoaded
        {
            get;
            set;
        }
        #endregion


        #region Methods

        // Build the interface
        private void Build()
        {
            // The module is created for the user's role with the SubmitNACRS3_FC module id, and
            // the message-list select handler checks for that same id.
            this.Module = this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS2);

            // fc_Control needs the settings passed to the constructor before any toolbar action
            // reads BatchFileSettings.
            this.fc_Control.Initialize(this.CoreController, this.LoadBatchFileSettings);
        }

        // Verify all batch records
        private bool ExecuteVerify(bool isCreate)
        {
            this.fc_Control.CheckCompleteReverify();

            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // A disabled button means a run is already in progress, or a file has just been
            // created. In both cases verification is refused.
            if (!this.tsbBatchVerify.Enabled)
            {
                return false;
            }

            // Precedence makes this (!isCreate && load fails) || no data set. A create run skips
            // the reload because ExecuteFile has just loaded the settings, while a missing data
            // set stops either kind of run.
            if (!isCreate && (this.LoadFileSettings(isCreate) == false) || (this.fc_Data.BatchDataSet == null))
            {
                return false;
            }

            // DoEventsThe button is disabled while the loop runs because the progress update calls
            // DoEvents, which can dispatch a second click. The Enabled check above then turns that
            // click away.
            this.tsbBatchVerify.Enabled = false;

            // Clearing the messages is safe here, because the set was created by LoadFileSettings,
            // either just above or earlier in ExecuteFile.
            this.BatchFileMessages.Clear();

            this.progressBar.Value = 0;
            // The bar is sized to CountVerify. UpdateProgressBarVerify clamps any higher count, so
            // the bar cannot overflow if more rows are iterated than counted.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            bool result = this.BatchVerify(isCreate);

            this.tsbBatchVerify.Enabled = true;

            return result;
        }

        // Batch verification of all batch records selected
        private bool BatchVerify(bool isCreate)
        {
            int progress = 0;

            // The flag stays set after the loop. LoadRecord clears it before opening a single
            // record from the message list.
            this.Module.IsBatchVerify = true;

            foreach (DataRow row in this.fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // The batch key is parsed again for each row and must be in Guid format, or the
                // constructor throws a FormatException.
                Guid batchKey = new Guid(this.fc_Data.BatchKey);
                // Both columns fall back to None when their text is not a valid eVerifyType.
                cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum(row["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum(row["IsCustomValid"].ToString(), eVerifyType.Idle));

                long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                cBatchVerify.Execute(batchKey, verifyType, this.fc_Control.BatchFileSettings, this.BatchFileMessages, this.Module, recordID);

                this.UpdateProgressBarVerify(++progress);
            }

            // check the count after complete verification
            this.fc_Data.SetBatchValidCount();

            // determine the status of the verification
            eVerifyFile result = eVerifyFile.Pass;

            // For a LORLANIX coder, any system or EMT message at all gives the coder result, and
            // this takes precedence over the warn and error branches below.
            if (this.CoreController.CoreControlDetail.User.IsLORLANIXCoder && ((this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None) || (this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)))
            {
                // for LORLANIX Coder
                result = eVerifyFile.LORLANIXCoder;
            }
            else if ((this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning) || (this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning))
            {
                // for Class Five Error Messages
                result = eVerifyFile.Warn;
            }
            else
            {
                // for Class One-Four and EMT Error Messages
                if ((this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error) || (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical) || (this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical) || (this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error))
                {
                    result = eVerifyFile.Error;
                }
            }

            // For Create File, send a warning message from any error or warning messages
            if (isCreate)
            {
                // A "No" here means the user chose not to review, so true is returned and file
                // creation goes on. A "Yes" falls through, the message list is built, and false is
                // returned, which stops the create.
                if (result == eVerifyFile.LORLANIXCoder)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (result == eVerifyFile.Warn)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if (result == eVerifyFile.Error)
                {
                    // With errors the file is still made when the user declines to review. Whether
                    // only verified records go into the file depends on the batch content query,
                    // not on this method.
                    if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }

            // return true if there are no errors
            if (result == eVerifyFile.Pass)
            {
                // A clean pass returns without building the message list or enabling the
                // work-standard button.
                return true;
            }

            // Otherwise build the message tool window
            this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];

            this.batchFileMessageList.Build(this.CoreController, this.BatchFileMessages);

            // Working in the standard environment is offered only when the run left at least one
            // message to act on.
            this.tsbWorkStandard.Enabled = (this.BatchFileMessages.Count > 0);

            return false;
        }

        // Execute the (create) file operation
        private bool ExecuteFile()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // cannot double click the create button
            if (!this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled)
            {
                return false;
            }

            // first try to load the file settings
            if (this.LoadFileSettings(true) == false)
            {
                return false;
            }

            // verify the selection of batch records
            if (!this.ExecuteVerify(true))
            {
                return false;
            }

            // check for a non-zero record count
            if (!this.ValidRecordCount())
            {
                return false;
            }

            // stop another click of the create button
            this.tsbBatchVerify.Enabled = false;
            // These buttons stay disabled after a successful create. Only the settings-reset event
            // turns both back on, and FileAllowCreate turns on the create button alone.
            this.tsbFileCreate.Enabled = false;

            // per spec
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

            // The name must be set before GetFileName(0) is read below. It uses the sequence
            // number as it stood before the update that follows the write.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "2", this.fc_Control.BatchFileSettings.SequenceNumber));

            string fileNamePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            // The file is written before the batch record updates and the numbering updates. If
            // the write throws, none of those updates run.
            if (!this.CreateFileCIHI(fileNamePath))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }

            // get the overall batch update commands
            ICommands batchRecordCommands = this.fc_Data.BatchRecordCommands();

            // "setup the update transaction"
            cDataAccess.GetInstance().ExecuteStatements(batchRecordCommands);

            // process additional file settings
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            // These updates run after the file is written. If they ran earlier, the written file
            // would not match the stored sequence number, period-close flag and abstract number.
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            // This uses the abstract number stored by CheckBatchRecordLine for the last row
            // written.
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();

            // only update the batch period for institution level code C
            if (fc_Control.BatchFileSettings.InstitutionLevelCode == "C")
            {
                // The batch period moves forward only for institution level code "C". For any
                // other level it stays as it is, and the next file uses the same period.
                this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
            }


            // delete locks
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings.CareType, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            // display the finsihed file create results
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, fileNamePath);

            return true;
        }

        // synchronize all file settings to match the view and internal data set
        private bool SetFileSettings(bool isCreate)
        {
            // process each file settings in the user interface object, returning its value
            if (this.fc_Control.SyncSettings(isCreate) == false)
            {
                return false;
            }

            // build the batch key to by definition apply to the selected group of batch records
            this.fc_Data.SetUpBatchKey();

            return true;
        }

        // Load the file settings
        private bool LoadFileSettings(bool isCreate)
        {
            // synchronise file settings to match control and data objects
            if (this.SetFileSettings(isCreate) == false)
            {
                return false;
            }

            // check all creation errors
            if ((this.CheckFileSettingsWarn() == false) || (this.CheckFileSettingsError() == false))
            {
                return false;
            }

            // retrieve all batch records selected, return result
            eLoadFile result;

            if (this.fc_Data.BatchLoaded)
            {
                // A loaded batch is re-synced against the current settings rather than loaded
                // again, so the records already gathered are kept.
                result = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else
            {
                result = this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings);
            }
            
            switch (result)
            {
                case eLoadFile.Fail:
                    // presented error message
                    return false;
                case eLoadFile.No:
                    // nothing to do
                    return false;
                // The load asked for a period-close file instead. That file is written here, and
                // false is returned so the caller neither verifies nor creates a normal file.
                case eLoadFile.CloseFile:
                    this.CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    // nothing to do
                    return false;
                default:
                    // A fresh message set is created on every successful load. ExecuteVerify
                    // clears it, so it must not be null when a verify run starts.
                    this.BatchFileMessages = new cBatchFileMessages(fc_Control.BatchFileSettings);
                    return true;
            }
        }

        // Check any file settings... Errors
        private bool CheckFileSettingsError()
        {
            // Validate module access
            if (!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }

            // Validate module write access
            cFileCreateCommon.ValidModuleWriteAccess();

            // Check for matching system code, preferred folder and date ranges
            if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Validate the batch year
            if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }

            // Check for submit level 3
            if (cCheckHasSubmitNACRS3_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.PeriodDateFrom, this.fc_Control.BatchFileSettings.PeriodDateTo))
            {
                // An existing Level 3 file for the period blocks any Level 2 file for that period.
                cShowMessageWindow.Execute(eMessageType.Error, "A Level 3 submission file has been created. You cannot proceed with Level 2 submission file creation");
                return false;
            }

            // Validate facility file
            if (this.fc_Control.BatchFileSettings.IsFileCreate)
            {
                // The facility file is checked here when IsFileCreate is true.
                // CheckFileSettingsWarn checks it when IsFileCreate is false, but only on the
                // first load. The file name is "NACRS_FI_" followed by the batch year.
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                {
                    return false;
                }
            }

            // Validate the batch locks
            if (!cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Validate the batch record locks
            if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        // Check any file settings... Warnings
        private bool CheckFileSettingsWarn()
        {
            // Don't validate when the data has already been loaded
            if (this.fc_Data.BatchLoaded)
            {
                // Once the batch is loaded, the warning prompts are not repeated. Later verify or
                // create runs only re-sync the data and rerun the error checks.
                return true;
            }

            // Validate edit Library
            if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Validate include submit
            if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Update is file create
            if ((!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings)))
            {
                return false;
            }



            // Validate facility file
            if (!this.fc_Control.BatchFileSettings.IsFileCreate)
            {
                // The facility file is checked here when IsFileCreate is false, and the error
                // checks cover the true case.
                if (!cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
                {
                    return false;
                }
            }

            // Validate reverify option
            if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            // Validate Earlier Date Range
            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings))
            {
                return false;
            }

            return true;
        }

        // Valid batch interchange record count
        private bool ValidRecordCount()
        {
            // The create is blocked when the batch is empty, or when no record is valid and the
            // coder setting does not parse as true. For example, with 10 records and 0 valid it is
            // blocked, unless that setting is true.
            if (this.fc_Data.CountCurrentBatch == 0 || (this.fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
                return false;
            }

            return true;
        }


        // Execute the file (create) operation
        private bool CreateFileCIHI(string fileFolderPath)
        {
            //clear the contents output buffer
            this.FileContentsCIHI.Clear();

            // get the file contents which must follow the schema.xml
            DataSet fileContent = this.fc_Data.GetBatchFileContent();

            // A null content set writes no file at all and the method returns false, so
            // ExecuteFile stops before the updates.
            if (fileContent != null)
            {
                using (fileContent)
                {
                    int recordCount = fileContent.Tables[0].Rows.Count;

                    // Set Record count
                    this.fc_Data.BatchRecordCount = recordCount;

                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = recordCount;

                    int progress = 0;

                    // Add control line 

                    string controlLine = cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), recordCount.ToString(), fc_Control.BatchFileSettings.PeriodClose, "2");

                    // The control header must be the first line, and its count is the row count.
                    // For example, 250 rows put "250" in the header, with period "3" padded to
                    // "03".
                    this.FileContentsCIHI.Add(controlLine);

                    // Each row adds exactly one line, so the file holds the header plus one line
                    // per row.
                    foreach (DataRow row in fileContent.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(row["RecordID"].ToString());

                        this.CheckBatchRecordLine(recordID, row);

                        this.UpdateProgressBarCreate(++progress);
                    }
                }

                // The lines are written only after the whole buffer is built, so a failure partway
                // through the loop leaves no partial file.
                cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
            }

            return fileContent != null;
        }

        // Create a file with a control field of zero per batch period
        private bool CreateFileClose()
        {
            // Clear the contents output buffer
            this.FileContentsCIHI.Clear();

            // No records
            this.progressBar.Value = 0;
            // A maximum of 1 lets the single progress update at the end fill the bar.
            this.progressBar.Maximum = 1;

            // Add control line according to the header format and period close "1"
            string controlLine = cGetControlHeaderSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.InstitutionDisplay, fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "000000", "1", "2");

            this.FileContentsCIHI.Add(controlLine);

            // per spec
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

            // The name comes from the same parts as a normal create, so a close file takes the
            // next sequence number in the same series.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(fc_Control.BatchFileSettings.BatchYear, fc_Control.BatchFileSettings.BatchPeriod, fc_Control.BatchFileSettings.InstitutionDisplay, "2", fc_Control.BatchFileSettings.SequenceNumber));

            string fileNamePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            cCreateBatchFileStream.Execute(fileNamePath, this.FileContentsCIHI);

            // Update close period
            this.fc_Control.BatchFileSettings.PeriodClose = "1";

            // Update batch file settings
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            // This stores the "1" set just above, which marks the period as closed.
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();

            // As for a normal create, only level code "C" moves the batch period forward.
            if (fc_Control.BatchFileSettings.InstitutionLevelCode == "C")
            {
                // Update the batch period
                this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
            }

            // progress
            this.UpdateProgressBarCreate(1);

            // display the finsihed file create results
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, fileNamePath);

            return true;
        }

        // Add the batch record line to the file contents
        private void CheckBatchRecordLine(long recordID, DataRow content)
        {
            if (content == null)
            {
                return;
            }

            // Compose the record line from the element groups
            StringBuilder sb = new StringBuilder();

            // The columns are joined with no separators, in this fixed order. Each group must
            // already be padded to its fixed width, because a change in order or width shifts
            // every later field in the record.
            sb.Append(content["ControlElements"].ToString());
            sb.Append(content["DemographicElements"].ToString());
            sb.Append(content["AdmissionElements"].ToString());
            sb.Append(content["DischargeElements"].ToString());
            sb.Append(content["ProviderElements"].ToString());
            sb.Append(content["DiagnosisElements"].ToString());
            sb.Append(content["InterventionElements"].ToString());
            sb.Append(content["IntervAnaestElements"].ToString());
            sb.Append(content["BloodElements"].ToString());
            sb.Append(content["ReproductiveElements"].ToString());
            sb.Append(content["MISElements"].ToString());
            sb.Append(content["IntervDateElements"].ToString());
            sb.Append(content["DischargeElements2"].ToString());
            sb.Append(content["ClusterElements"].ToString());
            sb.Append(content["ClinicalElements"].ToString());
            sb.Append(content["ProjectElements"].ToString());
            sb.Append(content["MentalElements"].ToString());
            sb.Append(content["EDElements"].ToString());
            sb.Append(content["BloodElements2"].ToString());
            sb.Append(content["EDVSElements"].ToString());
            sb.Append(content["Fiscal2022Elements"].ToString());

            // One line is added per record, after the header that was added earlier.
            this.FileContentsCIHI.Add(sb.ToString());

            // Store the abstract number: the last record abstract number returned is used to determine the new start
            this.fc_Control.BatchFileSettings.SetAbstractNumber(cCommonMethods.ParseInteger(content["AbstractNumber"].ToString()));
        }

        // Update the progress bar verify
        private void UpdateProgressBarVerify(int progress)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException above Maximum, so the value is
            // clamped first.
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);

            this.progressBar.Value = progress;

            // DoEvents keeps the window painting during the synchronous loop, but it also lets
            // clicks and keys through. That is why the batch buttons are disabled during a run.
            Application.DoEvents();
        }

        // Update the progress bar create
        private void UpdateProgressBarCreate(int progress)
        {
            if (progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);

            this.progressBar.Value = progress;

            // The same effect applies here as in the verify update: other input can be processed
            // in the middle of a create.
            Application.DoEvents();
        }

        // Focus the module sub tool
        private void FocusModule()
        {
            // Find the module sub tool window
            foreach (Control control in this.pnlModule.Controls)
            {
                // Only the first module window found is focused, and LoadModule places exactly one
                // in the panel.
                if (control is LORLANIX.WinRecs.ModuleSubToolWindow)
                {
                    control.Focus();

                    ((ModuleSubToolWindow)control).SetInputFocus();

                    return;
                }
            }
        }

        // Load the module
        private void LoadModule()
        {
            // Check whether the module control has already been created
            if (this.IsModuleControlLoaded)
            {
                // The module window and its tool windows are built only once per form. Later
                // record selections reuse them.
                return;
            }

            // Setting the flag to true
            this.IsModuleControlLoaded = true;

            // Create the module window
            ModuleSubToolWindow moduleSubToolWindow1 = new ModuleSubToolWindow();

            // Define the setting attributes
            moduleSubToolWindow1.Dock = DockStyle.Fill;
            // The module is created in Build when the form loads, so it is available here.
            moduleSubToolWindow1.Text = this.Module.ModuleElement.ModuleTitle;

            // Fill the module window
            moduleSubToolWindow1.Fill(this.CoreController, this.Module);

            // Clear sub-tool contents
            this.pnlModule.Controls.Clear();

            // Attach to panel1 container
            this.pnlModule.Controls.Add(moduleSubToolWindow1);

            // Add all tool windows
            this.AddToolMessages();
            // Every AddTool method returns early unless the flag is set, so the flag must be set
            // before these calls.
            this.AddToolVisitHistory();
            this.AddToolGrouper();
            this.AddToolFieldAudit();
            this.AddToolRecordHistory();
            this.AddToolInterchangeHistory();
            this.AddToolFileCreateHistory();

            // Hide all tool windows
            this.HideTools();

            // First tool is messages
            this.messageToolWindow.Visible = true;
        }

        // Load an existing record
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                // Records can only be opened once the message list has caused LoadModule to run.
                return;
            }

            // Load the module
            this.Module.IsBatchVerify = false;

            // If the load fails, the previously shown record and its state are left unchanged.
            if (!cRecordLoad.Execute(this.Module, recordKey))
            {
                return;
            }

            // Record States
            this.DoEditRecord();

            // Perform an initial verification
            this.DoVerifyRecord();

            // Focus the module sub tool
            this.FocusModule();

            // Change all properties for the first iteration field
            IField field = this.Module.Fields[fieldKey];

            if (field != null)
            {
                // The cursor moves to the field and occurrence named by the selected message. A
                // field key not found in the module leaves the focus where FocusModule put it.
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, occurrence);
            }
        }

        // Record actions
        private void DoEditRecord()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                // An edit is started only when a record is present and not already in edit, so
                // repeated calls do nothing.
                return;
            }

            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }

        private void DoSaveRecord()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            DateTime before = DateTime.Now;

            // Reset the message before the verification
            this.Module.Messages.Close();

            // Before save, save veriy
            IVerifyType result = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);

            DateTime stop = DateTime.Now;
            TimeSpan duration = stop.Subtract(before);

            // A fail on either the system or the EMT side stops the save, and the record stays in
            // edit.
            if (result.VerifyTypeSystem == eVerifyType.Error || result.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();

                return;
            }

            before = DateTime.Now;

            // The dialog is modal, so the code below runs only after it closes.
            new fSplash(this.Module).ShowDialog();

            stop = DateTime.Now;
            duration = stop.Subtract(before);

            // The record is put back into edit after the dialog closes, so the user can keep
            // correcting the same record.
            this.DoEditRecord();
        }

        private void DoCancelRecord()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            cRecordCancel.Execute(this.Module);
        }

        private void DoVerifyRecord()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            // Reset the message before the verification
            this.Module.Messages.Close();

            // Verify the record - skip the error message here to avoid duplicates
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);
        }

        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(this.CoreController, this.Module, string.Empty, string.Empty);
        }

        private void DoReportBatch()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // Only the settings and the batch key are synced here. No batch data is loaded and no
            // creation checks run, so reports and lock tools work without a loaded batch.
            if (!this.SetFileSettings(false))
            {
                return;
            }

            // The two "N" arguments are passed unchanged to cGetReportParameter.
            cLaunchReportSelect.Execute(this.CoreController, null, fc_Control.BatchFileSettings.InstitutionSystem, cGetReportParameter.Execute(fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        // Hide the tools
        private void HideTools()
        {
            // Module control and tool windows must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Every tool window must already exist here. LoadModule creates them all before it
            // calls this, and the guard above covers the case before that.
            this.messageToolWindow.Visible = false;
            this.visitHistoryToolWindow.Visible = false;
            this.grouperToolWindow.Visible = false;
            this.fieldAuditToolWindow.Visible = false;
            this.recordHistoryToolWindow.Visible = false;
            this.interchangeHistoryToolWindow.Visible = false;
            this.fileCreateHistoryToolWindow.Visible = false;
        }

        // Add tool: Messages
        private void AddToolMessages()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the message tool window
            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);

            // Define the setting attributes
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);

            // Create the sub tool
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.messageToolWindow);
        }

        // Add tool: Visit History
        private void AddToolVisitHistory()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the visit history tool window
            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);

            // Define the setting attributes
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

            // Create the sub tool
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }

        // Add tool: Grouper
        private void AddToolGrouper()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the grouper tool window
            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController);

            // Define the setting attributes
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];

            // Create the sub tool
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }

        // Add tool: Field Audit History
        private void AddToolFieldAudit()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the field history tool window
            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController);

            // Define the setting attributes
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];

            // Create the sub tool
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }

        // Add tool: Record History
        private void AddToolRecordHistory()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the history tool window
            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController);

            // Define the setting attributes
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];

            // Create the sub tool
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }

        // Add tool: Interface History
        private void AddToolInterchangeHistory()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the interchange history tool window
            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController);

            // Define the setting attributes
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];

            // Create the sub tool
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }

        // Add tool: File Creation History
        private void AddToolFileCreateHistory()
        {
            // Module control must be available
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Create the file create history tool window
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController);

            // Define the setting attributes
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];

            // Create the sub tool
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);

            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        // Event trigger when the form is loaded
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            // Form window settings
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);

            this.Build();
        }

        // Event trigger when a key is pressed
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            // Capture escape
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, so the FormClosing prompt can still cancel the close.
                // KeyPreview lets the form see these keys before the child controls do.
                this.Close();
                return;
            }

            // Capture F7 to save
            if (e.KeyCode == Keys.F7)
            {
                this.DoSaveRecord();

                return;
            }

            // Capture F8 to cancel
            if (e.KeyCode == Keys.F8)
            {
                this.DoCancelRecord();

                return;
            }

            // Capture F10 to report
            if (e.KeyCode == Keys.F10)
            {
                // Shift+F10 reports on the batch, and F10 alone reports on the open record.
                if (e.Shift)
                {
                    this.DoReportBatch();
                }
                else
                {
                    this.DoReportRecord();
                }

                return;
            }

            // Capture F11 to verify
            if (e.KeyCode == Keys.F11)
            {
                // Shift+F11 verifies the whole batch, and F11 alone verifies the open record.
                if (e.Shift)
                {
                    this.ExecuteVerify(false);
                }
                else
                {
                    this.DoVerifyRecord();
                }

                return;
            }

            // Capture F12 to File
            if (e.KeyCode == Keys.F12)
            {
                // F12 goes through the same guards as the create button, including the check that
                // the button is enabled.
                this.ExecuteFile();

                return;
            }
        }

        // Event trigger when the form is closing
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while settings are loaded. Work-standard changes the status
            // first, so its own close does not ask a second time.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                // allow the user to cancel
                if (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reset the batch data
            this.fc_Data.Reset();

            // Close the module
            if (this.IsModuleControlLoaded)
            {
                // Module.Close runs only if the module window was built, since the module itself
                // always exists after Build.
                this.Module.Close();
            }

            // Form window settings
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
        }

        // Toolbar: Batch Verify
        private void tsbBatchVerify_Click(object sender, EventArgs e)
        {
            this.ExecuteVerify(false);
        }

        // Toolbar: File Create
        private void tsbFileCreate_Click(object sender, EventArgs e)
        {
            this.ExecuteFile();
        }

        // Toolbar: Batch Report
        private void tsbBatchReport_Click(object sender, EventArgs e)
        {
            this.DoReportBatch();
        }

        // Toolbar: Check Lock
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (!this.SetFileSettings(false))
            {
                return;
            }

            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }

        // Toolbar: Clear Lock
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (!this.SetFileSettings(false))
            {
                return;
            }

            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }

        // Toolbar: Reset
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if (!this.SetFileSettings(false))
            {
                return;
            }

            // The reset runs, and the message is shown, only when the check finds records that can
            // be reset for these settings.
            if (cCheckReSetSubmitCIHI_NACRS2_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, this.fc_Control.BatchFileSettings.CareType))
            {
                cReSetSubmitCIHI_NACRS2_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, this.fc_Control.BatchFileSettings.CareType);

                cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }

        // Toolbar: Work Standard
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            // The option applies only to a loaded batch that has verification messages, and
            // otherwise the click does nothing.
            if (this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && this.BatchFileMessages != null && this.BatchFileMessages.Count > 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    this.IsWorkStandard = true;
                    // The status is changed before Close so that FormClosing skips its cancel
                    // prompt. The caller reads IsWorkStandard after the form closes.
                    this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;

                    this.Close();
                }
            }
        }

        // Toolbar: Save record
        private void tbSave_Click(object sender, EventArgs e)
        {
            this.DoSaveRecord();
        }

        // Toolbar: Cancel record
        private void tbCancel_Click(object sender, EventArgs e)
        {
            this.DoCancelRecord();
        }

        // Toolbar: Verify record
        private void tbVerify_Click(object sender, EventArgs e)
        {
            this.DoVerifyRecord();
        }

        // Toolbar: Report
        private void tbReports_Click(object sender, EventArgs e)
        {
            this.DoReportRecord();
        }

        // Menu: Show Message List
        private void tmuMessageList_Click(object sender, EventArgs e)
        {

            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.messageToolWindow.Visible = true;
        }

        // Menu: Show Visit History
        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            // The sub tool is refreshed for the current record before it is shown.
            this.visitHistoryToolWindow.Visible = true;
        }

        // Menu: Show Grouper
        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }

        // Menu: Show Field Audit History
        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }

        // Menu: Show Record History
        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }

        // Menu: Show Interface History
        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }

        // Menu: Show File History
        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if (!this.IsModuleControlLoaded)
            {
                return;
            }

            // Clear panel contents
            this.HideTools();

            // Define the settings per panel
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        // Event triggered when File Create is enabled or disabled
        private void fc_Control_FileAllowCreate(bool allow)
        {
            // This event only enables or disables create. The verify button is not touched here.
            this.tsbFileCreate.Enabled = allow;            
        }

        // Event triggered when any file setting has been reset
        private void fc_Control_FileSettingsReset()
        {
            // A settings reset re-enables both buttons, including after a create disabled them.
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;

            // Reset the batch data
            this.fc_Data.Reset();

            // The message list and progress are cleared together with the batch, so no old message
            // can open a record from an earlier batch.
            this.batchFileMessageList.Clear();

            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;

            // Close the module
            if (this.IsModuleControlLoaded)
            {
                // The module window and tool windows stay in place and IsModuleControlLoaded stays
                // true, so the next record selection reuses them.
                this.Module.Close();
            }

            // Reset the file create messages
            this.BatchFileMessages = null;
        }


        // Event triggered when the verification message list has been double clicked
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            // Check for a valid module
            if (moduleID == eModuleID.CurrentNACRS2)
            {
                // Only messages for this module open a record. Messages for other modules only
                // move the focus below.
                this.LoadModule();

                // Check if the module loaded
                if (!IsModuleControlLoaded)
                {
                    // This message is shown when the module window could not be set up.
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                }
                else
                {
                    // Open record
                    this.LoadRecord(recordID, fieldKey, occurrence);
                }

            }

            // The focus goes to the module window whenever it exists, whichever module the message
            // belongs to.
            if (this.pnlModule.Controls.Count > 0)
            {
                // set focus on the module window
                this.pnlModule.Controls[0].Focus();
            }
        }

        // Event triggered when the verification message list field has been selected
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            // A message with no field has nowhere to move the cursor.
            if (!this.IsModuleControlLoaded || (messageField == null))
            {
                return;
            }

            // change all properties for the first iteration field
            IField field = this.Module.Fields[messageField.FieldKey];

            if (field != null)
            {
                // The cursor moves to the field and occurrence on the message, just as when a
                // record is opened from the batch list.
                cFieldNavigate.Move(this.Module.Fields, field, field.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
            }
        }
        #endregion
    }
}
