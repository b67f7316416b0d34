/*
 * Runs batch submission for the CurrentNACRS0 module. fc_Control syncs and checks the file
 * settings, fc_Data loads or syncs the batch rows, cBatchVerify checks each row, and the accepted
 * rows are written as a text file that starts with a control header line. A file create (F12)
 * loads the settings, runs a batch verify and checks the record count, and only then writes the
 * file. After the write it runs the batch record commands, updates the sequence number, period
 * close and abstract number, and deletes the batch lock. When verify leaves messages they are
 * listed in batchFileMessageList, and selecting one builds a record editor in pnlModule and opens
 * that record at the flagged field. Module, BatchFileMessages, FileContentsCIHI and the enabled
 * state of the verify and create buttons are shared across these paths; the buttons also turn away
 * repeat runs while Application.DoEvents processes input inside long loops.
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
    public partial class fFileCreateSubmitNACRS0 : Form
    {
        #region Private Form

        /// <summary>
        /// Tool windows stay null until LoadModule creates them, so methods that touch them first
        /// check IsModuleControlLoaded.
        /// </summary>
        private MessageToolWindow messageToolWindow = null;
        private VisitHistoryToolWindow visitHistoryToolWindow = null;
        private GrouperToolWindow grouperToolWindow = null;
        private FieldAuditToolWindow fieldAuditToolWindow = null;
        private RecordHistoryToolWindow recordHistoryToolWindow = null;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow = null;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow = null;

        /// <summary>
        /// Only state and UI are set up here; the module itself is created by Build from the Load
        /// handler, so Module is null until the form has loaded.
        /// </summary>
        public fFileCreateSubmitNACRS0(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.InitializeComponent();

            // IsWorkStandard stays false unless the user accepts the work-in-standard prompt, and
            // BatchFileMessages stays null until LoadFileSettings succeeds.
            this.IsWorkStandard = false;
            this.BatchFileMessages = null;

            this.CoreController = coreController;
            this.LoadBatchFileSettings = batchFileSettings;

            this.Module = null;
            this.FileContentsCIHI = new List<string>();
            this.IsModuleControlLoaded = false;

            IStringResource stringResource = coreController.CoreControlDetail.StringResource;

            // Replaces the designer caption with one built from fixed text parts.
            this.Text = " WinRecs Tools - NACRS - Level: " + "0" + " (Clinic Lite) " + 
              //Only NACRS has a Lite version
              "File Create" + " - " + "Submission" + " ";
            //Toolstrip
            this.tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder ||
              this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";
            // Reset is offered only to LORLANIX coders, while the lock-clearing button set just
            // above also shows when the ClearRecordLock profile element is exactly "1".
            this.tsbReset.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder;
            // Work-in-standard stays disabled until a batch verify leaves messages behind;
            // BatchVerify enables it when the message count is above zero.
            this.tsbWorkStandard.Enabled = false;

            this.tlStatus.Visible = false;
            //MainMenu
            this.tmuMessageList.Text = stringResource[eStringResourceMenus.ViewMessageList];
            // Menu captions come from the shared string resource and replace the designer text.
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

            // Record history shows only when the AccessUpdateHistory profile element parses as
            // true.
            this.tmuRecordHist.Visible = cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));
            if(coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuChartAct.Visible = false;
            }
            if(coreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuDefHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            if(coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
            {
                this.tmuRequestHist.Visible = false;
                this.tmuChartDef.Visible = false;
            }
            // These items are hidden whatever the access checks above found. Only Message List,
            // Visit History, Grouper, Field Audit History, Interface Update History, File Create
            // History and, by profile, Record Update History can show, and these are the items
            // given click handlers below.
            this.tmuChartInfo.Visible = false;
            this.tmuAssessLinks.Visible = false;
            this.tmuVolumeList.Visible = false;
            this.tmuRequestHist.Visible = false;
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
            this.tmuZENVAFENRegister.Visible = false;
            this.tmuChartAct.Visible = false;
            this.tmuFieldDef.Visible = false;
            //WireUp Events
            this.Load += new EventHandler(this.FormLoad_EventHandler);
            // KeyPreview is on in the designer, so this handler sees function keys before the
            // focused child control does.
            this.KeyDown += new KeyEventHandler(this.FormKeyDown_EventHandler);
            this.FormClosing += new FormClosingEventHandler(this.FormClosing_EventHandler);
            //Toolstrip
            this.tsbBatchVerify.Click += new EventHandler(this.tsbBatchVerify_Click);
            this.tsbFileCreate.Click += new EventHandler(this.tsbFileCreate_Click);
            this.tsbBatchReport.Click += new EventHandler(this.tsbBatchReport_Click);

            this.tsbChkLock.Click += new EventHandler(this.tsbChkLock_Click);
            this.tsbClrLock.Click += new EventHandler(this.tsbClrLock_Click);
            this.tsbReset.Click += new EventHandler(this.tsbReset_Click);
            this.tsbWorkStandard.Click += new EventHandler(this.tsbWorkStandard_Click);
            //MainMenu
            this.tbSave.Click += new EventHandler(this.tbSave_Click);
            this.tbCancel.Click += new EventHandler(this.tbCancel_Click);
            this.tbVerify.Click += new EventHandler(this.tbVerify_Click);
            this.tbReports.Click += new EventHandler(this.tbReports_Click);
            //
            this.tmuMessageList.Click += new EventHandler(this.tmuMessageList_Click);
            this.tmuVisitH.Click += new EventHandler(this.tmuVisitH_Click);
            this.tmuGrouper.Click += new EventHandler(this.tmuGrouper_Click);
            //
            this.tmuFieldAuditHist.Click += new EventHandler(this.tmuFieldAuditHist_Click);
            this.tmuRecordHist.Click += new EventHandler(this.tmuRecordHist_Click);
            this.tmuInterfaceHist.Click += new EventHandler(this.tmuInterfaceHist_Click);
            this.tmuFileHist.Click += new EventHandler(this.tmuFileHist_Click);
            //Event
            this.fc_Control.FileAllowCreate += new FileAllowCreateHandler(this.fc_Control_FileAllowCreate);
            // The settings control switches the create button through FileAllowCreate and returns
            // the form to its empty state through FileSettingsReset.
            this.fc_Control.FileSettingsReset += new FileSettingsResetHandler(this.fc_Control_FileSettingsReset);
            // Selecting a message in this list is the only path that builds the record editor,
            // through LoadModule.
            this.batchFileMessageList.BatchFileMessageRecordSelect += new BatchFileMessageRecordSelected(this.batchFileMessageList_BatchFileMessageRecordSelect);
        }

        /// <summary>
        /// Public so the caller can read, after the form closes, whether the user chose to work in
        /// the standard environment.
        /// </summary>
        public bool IsWorkStandard { get; private set; }
        /// <summary>
        /// Message collection for the current batch: LoadFileSettings creates it, ExecuteVerify
        /// clears it and each row's cBatchVerify call receives it.
        /// </summary>
        public cBatchFileMessages BatchFileMessages { get; private set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings LoadBatchFileSettings { get; set; }
        /// <summary>
        /// Created once by Build. BatchVerify switches IsBatchVerify on and LoadRecord switches it
        /// off.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Buffer of output file lines, cleared at the start of each write and then filled with a
        /// header line and, for a normal file, one line per batch row.
        /// </summary>
        private List<string> FileContentsCIHI { get; set; }
        /// <summary>
        /// Set once by LoadModule and never cleared, so the editor and tool windows are built at
        /// most once per form.
        /// </summary>
        private bool IsModuleControlLoaded { get; set; }

        /// <summary>
        /// Called from the Load handler. It creates the module under the FileCreateBatch owner with
        /// the user's role ID, then hands the controller and the starting settings to fc_Control.
        /// </summary>
        private void Build()
        {
            this.Module = this.CoreController.CreateModule(eModuleOwner.FileCreateBatch, this.CoreController.CoreControlDetail.User.UserProfile.RoleID, eModuleID.CurrentNACRS0);

            this.fc_Control.Initialize(this.CoreController, this.LoadBatchFileSettings);
        }
        
        /// <summary>
        /// Returns true only when BatchVerify does. On the create path ExecuteFile has already run
        /// LoadFileSettings(true), so settings are loaded here only for a standalone verify.
        /// </summary>
        private bool ExecuteVerify(bool isCreate)
        {
            this.fc_Control.CheckCompleteReverify();

            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }
            // A disabled verify button means a verify or file create is already running. DoEvents
            // in the progress updates can deliver another click or key press in the middle of a
            // loop, and this check turns it away.
            if(!this.tsbBatchVerify.Enabled)
            {
                return false;
            }
            if(!isCreate)
            {
                //Standard Verify - Do Synch Only
                if(!this.LoadFileSettings(isCreate))
                {
                    return false;
                }
            }
            // With no batch rows loaded there is nothing to verify.
            if(this.fc_Data.BatchDataSet == null)
            {
                return false;
            }
            //
            this.tsbBatchVerify.Enabled = false;

            // A successful LoadFileSettings has just created BatchFileMessages, so it is not null
            // here; clearing it drops messages from a previous run.
            this.BatchFileMessages.Clear();

            this.progressBar.Value = 0;
            // The bar's maximum is fc_Data.CountVerify, which need not equal the number of rows
            // looped over; UpdateProgressBarVerify clamps the value to it.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            bool result = this.BatchVerify(isCreate);

            // Re-enabled only after BatchVerify returns, which includes any review prompt it
            // shows.
            this.tsbBatchVerify.Enabled = true;

            return result;
        }
        /// <summary>
        /// Verifies each batch row, then reduces the collected messages to one outcome and decides
        /// whether the caller may go on. It returns true on Pass, or on create when the user
        /// declines to review; otherwise it fills the message list and returns false, which stops
        /// file creation.
        /// </summary>
        private bool BatchVerify(bool isCreate)
        {
            eVerifyFile majorMessageType = eVerifyFile.Pass;
            int rowCount = 0;

            // Puts the module in batch mode for the loop; LoadRecord switches it back off when a
            // single record is opened.
            this.Module.IsBatchVerify = true;

            foreach(DataRow row in this.fc_Data.BatchDataSet.Tables[0].Rows)
            {
                // new Guid(string) throws FormatException when BatchKey is not in a Guid format,
                // and that would end the loop.
                Guid guidBatchKey = new Guid(this.fc_Data.BatchKey);
                // Each row's stored IsValid and IsCustomValid values are parsed into eVerifyType,
                // with Idle used when a value does not parse.
                cVerifyType verifyType = new cVerifyType(
                  cCommonMethods.ParseEnum<eVerifyType>(row["IsValid"].ToString(), eVerifyType.Idle),
                  cCommonMethods.ParseEnum<eVerifyType>(row["IsCustomValid"].ToString(), eVerifyType.Idle));
                // The same message collection is passed for every row and is read after the loop
                // to pick the outcome.
                cBatchVerify.Execute(guidBatchKey, verifyType, this.fc_Control.BatchFileSettings, this.BatchFileMessages, this.Module,
                  cCommonMethods.ParseLong(row["RecordID"].ToString()));
                //
                this.UpdateProgressBarVerify(++rowCount);
            }
            // Recounts valid rows after the loop, so CountValid reflects this run when
            // ValidRecordCount reads it.
            this.fc_Data.SetBatchValidCount();
            //
            majorMessageType = eVerifyFile.Pass;
            // Coders get the single LORLANIXCoder outcome for any message at all. For other users
            // the branches are tested in order: a system Warning with an EMT_Error gives Warn, and
            // Error or Critical on either side with no warning gives Error.
            if(this.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                //LORLANIX Coder - Decipher all codes
                if(this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None)
                {
                    majorMessageType = eVerifyFile.LORLANIXCoder;
                }
            }
            else if(this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
            {
                majorMessageType = eVerifyFile.Warn;
            }
            else if(this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical || this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                    this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
            {
                majorMessageType = eVerifyFile.Error;
            }

            //Pop Box
            if(isCreate)
            {
                // On create, each non-Pass outcome asks whether to review. Answering NO returns
                // true and lets creation continue; for Error the prompt says only verified records
                // go into the file.
                if(majorMessageType == eVerifyFile.LORLANIXCoder)
                {
                    if(cShowMessageWindow.Execute(eMessageType.Question, "There are messages in this batch. Would you like to review?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if(majorMessageType == eVerifyFile.Warn)
                {
                    if(cShowMessageWindow.Execute(eMessageType.Question, "There are warning messages in this batch. Would you like to review the warnings?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
                else if(majorMessageType == eVerifyFile.Error)
                {
                    if(cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
                    {
                        return true;
                    }
                }
            }
            // A batch with no messages passes on both paths without building the message list.
            if(majorMessageType == eVerifyFile.Pass)
            {
                return true;
            }

           
            // Reached on a standalone verify with any non-Pass outcome, or on create when the user
            // chose to review. The label and message list are rebuilt, and false stops creation.
            this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
            this.batchFileMessageList.Build(this.CoreController, this.BatchFileMessages);

            // Work-in-standard becomes available only when there are messages to work on.
            this.tsbWorkStandard.Enabled = this.BatchFileMessages.Count > 0;

            return false;
        }
        /// <summary>
        /// Runs the full create sequence; any check that fails returns false before the file is
        /// written or any batch state is updated.
        /// </summary>
        private bool ExecuteFile()
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }
            // Both buttons must be enabled: fc_Control can switch create off through
            // FileAllowCreate, and either button is off while a run is under way.
            if(!this.tsbFileCreate.Enabled || !this.tsbBatchVerify.Enabled)
            {
                return false;
            }
            // Loads with isCreate true, so ExecuteVerify below skips its own load.
            if(!this.LoadFileSettings(true))
            {
                return false;
            }
            if(!this.ExecuteVerify(true))
            {
                return false;
            }
            // Runs after verify so that CountValid holds this run's result.
            if(!this.ValidRecordCount())
            {
                return false;
            }
            //
            this.tsbBatchVerify.Enabled = false;
            // After a successful file both buttons stay disabled until FileSettingsReset;
            // FileAllowCreate can also switch create back on.
            this.tsbFileCreate.Enabled = false;

            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            // The name is built from batch year, period, institution display, a fixed "0" and the
            // current sequence number, stored in slot 0, then joined to the folder with a
            // backslash.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear,
              this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "0",  
              this.fc_Control.BatchFileSettings.SequenceNumber));
            string fileName = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            // Fails only when no batch content is returned; both buttons are then re-enabled so
            // the user can try again.
            if (!this.CreateFileCIHI(fileName))
            {
                this.tsbBatchVerify.Enabled = true;
                this.tsbFileCreate.Enabled = true;
                return false;
            }


            // These commands run only after CreateFileCIHI has returned true.
            ICommands commands = this.fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(commands);

            // Sequence number, period close and abstract number are updated in this order after
            // the commands. The file name above was built from the sequence number as it stood
            // before this update.
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();

            
            //Remove the batch lock if needed
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings.CareType,
              this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);

            this.fc_Data.DisplayCreatedFiles(fileFolderPath, fileName);

            return true;
        }
        /// <summary>
        /// Syncs fc_Control's settings and, only if that succeeds, sets up the batch key in
        /// fc_Data. The lock, reset and batch report actions call only this, not the full load.
        /// </summary>
        private bool SetFileSettings(bool isCreate)
        {
            
            if(!this.fc_Control.SyncSettings(isCreate))
            {
                return false;
            }
            this.fc_Data.SetUpBatchKey();
            return true;
        }
        /// <summary>
        /// Order is settings sync, warning checks, error checks, then batch load or sync. Warning
        /// checks run only before the first load, because CheckFileSettingsWarn passes at once when
        /// a batch is loaded.
        /// </summary>
        private bool LoadFileSettings(bool isCreate)
        {
            if(!this.SetFileSettings(isCreate))
            {
                return false;
            }
            if(!this.CheckFileSettingsWarn())
            {
                return false;
            }
            if(!this.CheckFileSettingsError())
            {
                return false;
            }
            eLoadFile loadFile;

            // A loaded batch is synced against the current settings; otherwise it is loaded
            // through the module's controller.
            if(this.fc_Data.BatchLoaded)
            {
                loadFile = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else
            {
                loadFile = this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings);
            }
            // Only Yes, Ignore and values not listed continue, each with a new message collection
            // bound to the current settings. CloseFile writes a header-only close file and still
            // returns false, so no verify or create follows it.
            switch(loadFile)
            {
                case eLoadFile.Fail:
                  return false;
                case eLoadFile.No:
                  return false;
                case eLoadFile.CloseFile:
                    this.CreateFileClose();
                    return false;
                case eLoadFile.Grouper:
                    return false;
                case eLoadFile.Yes:
                case eLoadFile.Ignore:
                default:
                    this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);
                    break;
            }
            return true;
        }
        /// <summary>
        /// Runs on every load: module access, folder, batch year, the facility file when creating,
        /// batch locks and batch record locks. The first failing check returns false.
        /// </summary>
        private bool CheckFileSettingsError()
        {
            if(!cFileCreateCommon.ValidModuleAccess())
            {
                return false;
            }
            cFileCreateCommon.ValidModuleWriteAccess();
            if(!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }
            // The facility file name is "NACRS_FI_" with the batch year text appended as is. It is
            // checked here only when IsFileCreate is set; CheckFileSettingsWarn checks it in the
            // other case.
            if(this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks that apply only before a batch is loaded: edit library, include-submit, the
        /// file-create flag, the facility file when not creating, the reverify option and an
        /// earlier date range.
        /// </summary>
        private bool CheckFileSettingsWarn()
        {
            if(this.fc_Data.BatchLoaded)
            {
                return true;
            }
            if(!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            // With IsFileCreate false the facility file is checked only here, and so only before
            // the first load because of the early return above.
            if(!this.fc_Control.BatchFileSettings.IsFileCreate &&
               !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
            {
                return false;
            }
            if(!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Blocks an empty batch. It also blocks a batch with no valid records, unless the
        /// settings' LORLANIXCoder value parses as true. Example: 50 in batch, 0 valid, coder flag
        /// false, so blocked.
        /// </summary>
        private bool ValidRecordCount()
        {
            // fc_Data.CountCurrentBatch is not a count of all records in scope - the editlibrary inclusion an exclusions are applied.

            if (this.fc_Data.CountCurrentBatch == 0
                || (this.fc_Data.CountValid == 0 && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)))
            {
                // Message looks weird because validity is not a scoping criteria.
                cShowMessageWindow.Execute(eMessageType.Error, "There are no valid records to submit within the selected criteria");
                return false;
            }
            return true;
        }

        /// <summary>
        /// To create a CIHI speficic file.
        /// </summary>
        /// <param name="fileFolderPath">The data path and file name</param>
        /// <returns></returns>
        private bool CreateFileCIHI(string fileFolderPath)
        {
            // Cleared first so lines from an earlier create or close file are not written again.
            this.FileContentsCIHI.Clear();
            DataSet batchFileContent = this.fc_Data.GetBatchFileContent();
            if(batchFileContent != null)
            {
                // The using block disposes the content dataset after the file stream is written.
                using(batchFileContent)
                {
                    int totalRecordCount = batchFileContent.Tables[0].Rows.Count;
                    // The row count of the content set becomes BatchRecordCount and the header's
                    // record count; 120 rows give the text "120".
                    this.fc_Data.BatchRecordCount = totalRecordCount;
                    this.progressBar.Value = 0;
                    this.progressBar.Maximum = totalRecordCount;
                    int rowCount = 0; //Used for the CIHI format - All records must have a count (including the control header)
                    // The header line goes first. BatchPeriod is left-padded to two characters, so
                    // "3" becomes "03", and the last argument is a fixed "0".
                    this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay,
                      this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'),
                      totalRecordCount.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "0"));

                    foreach(DataRow rowContent in batchFileContent.Tables[0].Rows)
                    {
                        long recordID = cCommonMethods.ParseLong(rowContent["RecordID"].ToString());
                        
                        //Round about way to divert the major record flow - not most elegant solution, but works
                        this.CheckBatchRecordLine(recordID, rowContent);
                        // Progress counts rows written, and the create label also reports
                        // fc_Data.CountInvalid.
                        this.UpdateProgressBarCreate(++rowCount);
                    }
                    //Create File
                    cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
                }
            }
            // A null content set means nothing was written, and false makes ExecuteFile re-enable
            // its buttons.
            return batchFileContent != null;
        }
        /// <summary>
        /// To create a CIHI period close file holding only the control header.
        /// </summary>
        /// <returns></returns>
        private bool CreateFileClose()
        {
            // Writes one header line with record count "000000" and period close "1", under the
            // same file-name rule as a normal file.
            this.FileContentsCIHI.Clear();
            this.progressBar.Value = 0;
            this.progressBar.Maximum = 1;
            this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay,
              this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'),
              "000000", "1", "0"));

            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear,
              this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.InstitutionDisplay, "0",
              this.fc_Control.BatchFileSettings.SequenceNumber));
            string fileName = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            cCreateBatchFileStream.Execute(fileName, this.FileContentsCIHI);

            // PeriodClose is set to "1" after the file is written, so the three updates below run
            // with the close state already set.
            this.fc_Control.BatchFileSettings.PeriodClose = "1";
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();

            this.UpdateProgressBarCreate(1);

            // Returns true, but its caller, LoadFileSettings, still returns false afterwards.
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, fileName);
            return true;
        }
        /// <summary>
        /// Builds one file line by joining 21 stored segments with no separators, in a fixed column
        /// order; changing the order changes the line layout. A null row adds nothing.
        /// </summary>
        private void CheckBatchRecordLine(long recordID, DataRow content)
        {
            if(content == null)
            {
                return;
            }
            StringBuilder batchLine = new StringBuilder();
            batchLine.Append(content["ControlElements"].ToString());
            batchLine.Append(content["DemographicElements"].ToString());
            batchLine.Append(content["AdmissionElements"].ToString());
            batchLine.Append(content["DischargeElements"].ToString());
            batchLine.Append(content["ProviderElements"].ToString());
            batchLine.Append(content["DiagnosisElements"].ToString());
            batchLine.Append(content["InterventionElements"].ToString());
            batchLine.Append(content["IntervAnaestElements"].ToString());
            batchLine.Append(content["BloodElements"].ToString());
            batchLine.Append(content["ReproductiveElements"].ToString());
            batchLine.Append(content["MISElements"].ToString());
            batchLine.Append(content["IntervDateElements"].ToString());
            batchLine.Append(content["DischargeElements2"].ToString());
            batchLine.Append(content["ClusterElements"].ToString());
            batchLine.Append(content["ClinicalElements"].ToString());
            batchLine.Append(content["ProjectElements"].ToString());
            batchLine.Append(content["MentalElements"].ToString());
            batchLine.Append(content["EDElements"].ToString());
            batchLine.Append(content["BloodElements2"].ToString());
            batchLine.Append(content["EDVSElements"].ToString());
            batchLine.Append(content["Fiscal2022Elements"].ToString());


            this.FileContentsCIHI.Add(batchLine.ToString());
            // Hands the row's AbstractNumber to the settings. UpdateAbstractNumber runs in
            // ExecuteFile only after every row has been written.
            this.fc_Control.BatchFileSettings.SetAbstractNumber(cCommonMethods.ParseInteger(content["AbstractNumber"].ToString()));
        }

        /// <summary>
        /// ProgressBar.Value throws when set above Maximum, so progress is clamped: with Maximum 40
        /// from CountVerify and 45 rows, rows 41 to 45 all show 40. DoEvents repaints the bar and
        /// also processes queued input.
        /// </summary>
        private void UpdateProgressBarVerify(int progress)
        {
            if(progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
            this.progressBar.Value = progress;
            Application.DoEvents();
        }
        /// <summary>
        /// Same clamp as the verify bar; the label takes the invalid count instead of the skip
        /// count.
        /// </summary>
        private void UpdateProgressBarCreate(int progress)
        {
            if(progress > this.progressBar.Maximum)
            {
                progress = this.progressBar.Maximum;
            }
            this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarCreate(progress, this.progressBar.Maximum, this.fc_Data.CountInvalid);
            this.progressBar.Value = progress;
            Application.DoEvents();
        }

        /// <summary>
        /// Focuses the first ModuleSubToolWindow in pnlModule and moves input into it; LoadModule
        /// leaves the editor as that panel's only child.
        /// </summary>
        private void FocusModule()
        {
            foreach (Control subControl in this.pnlModule.Controls)
            {
                if (subControl is ModuleSubToolWindow)
                {
                    subControl.Focus();
                    ((ModuleSubToolWindow)subControl).SetInputFocus();
                    break;
                }
            }
        }
        /// <summary>
        /// Builds the record editor and all tool windows on the first call; later calls return at
        /// once.
        /// </summary>
        private void LoadModule()
        {
            if(this.IsModuleControlLoaded)
            {
                return;
            }
            // Set before the Add calls because each of them returns early unless the flag is
            // already true. Moving it below them would leave the tool windows null when HideTools
            // runs.
            this.IsModuleControlLoaded = true;

            ModuleSubToolWindow module = new ModuleSubToolWindow();
            module.Dock = DockStyle.Fill;
            module.Text = this.Module.ModuleElement.ModuleTitle;
            module.Fill(this.CoreController, this.Module);
            // Clearing pnlModule first keeps the editor as its only child.
            this.pnlModule.Controls.Clear();
            this.pnlModule.Controls.Add(module);

            this.AddToolMessages();
            this.AddToolVisitHistory();
            this.AddToolGrouper();
            this.AddToolFieldAudit();
            this.AddToolRecordHistory();
            this.AddToolInterchangeHistory();
            this.AddToolFileCreateHistory();
            // All seven windows fill the same panel, so hiding all of them and showing one chooses
            // which is seen, starting with the message list.
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }
        /// <summary>
        /// Opens a record from a batch message: load, enter edit, verify, focus, then move to the
        /// flagged field. It does nothing when the module is not built or the record fails to load.
        /// </summary>
        private void LoadRecord(long recordKey, string fieldKey, int occurrence)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            // Takes the module out of batch mode before loading a single record.
            this.Module.IsBatchVerify = false;
            if(!cRecordLoad.Execute(this.Module, recordKey))
            {
                return;
            }
            this.DoEditRecord();
            this.DoVerifyRecord();
            // The below has preference in regards to what gets focus.
            this.FocusModule();
            // When the field lookup gives null, focus stays where FocusModule put it; occurrence
            // picks which repeat of a multiple field receives focus.
            IField field = this.Module.Fields[fieldKey];
            if(field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, Convert.ToInt64(field.FieldDetail.MultipleIndex), occurrence);
            }
        }
        /// <summary>
        /// Enters edit only from a state that is neither Idle nor Edit, so calling this on a record
        /// already in edit does nothing.
        /// </summary>
        private void DoEditRecord()
        {
            if(!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle
              || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Edit)
            {
                return;
            }
            cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
        }
        /// <summary>
        /// Verifies first with the batch edit library and the inverse of KeepDisabledValue. An
        /// Error on either the system or the EMT side stops here and reports the required fields.
        /// </summary>
        private void DoSaveRecord()
        {
            if(!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            DateTime vst = DateTime.Now;
            //
            this.Module.Messages.Close();
            IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, 
              !this.fc_Control.BatchFileSettings.KeepDisabledValue);
            TimeSpan vumpan = DateTime.Now.Subtract(vst);
            //
            if(verifyType.VerifyTypeSystem == eVerifyType.Error || verifyType.VerifyTypeEMT == eVerifyType.Error)
            {
                cInvalidRequiredFields.Execute();
                return;
            }
            vst = DateTime.Now;
            // Otherwise a modal splash is shown for the module, and the record is then put back
            // into edit if its state allows.
            fSplash splash = new fSplash(this.Module);
            splash.ShowDialog();
            vumpan = DateTime.Now.Subtract(vst);
            //
            this.DoEditRecord();
        }
        /// <summary>
        /// Cancelling does nothing when no record is open.
        /// </summary>
        private void DoCancelRecord()
        {
            if(!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            cRecordCancel.Execute(this.Module);
        }
        /// <summary>
        /// Uses the same verify call as save and closes earlier messages first, but its result
        /// stops nothing.
        /// </summary>
        private void DoVerifyRecord()
        {
            if(!this.IsModuleControlLoaded || this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }
            this.Module.Messages.Close();
            cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, 
              !this.fc_Control.BatchFileSettings.KeepDisabledValue);
        }
        private void DoReportRecord()
        {
            cShowReportViewWindow.Execute(this.CoreController, this.Module, "", "");
        }
        /// <summary>
        /// Needs synced settings only, not a loaded batch; the report parameters come from the
        /// settings plus two fixed "N" flags.
        /// </summary>
        private void DoReportBatch()
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if(!this.SetFileSettings(false))
            {
                return;
            }
            cLaunchReportSelect.Execute(this.CoreController, null, this.fc_Control.BatchFileSettings.InstitutionSystem, 
              cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "N"), "File", null);
        }

        /// <summary>
        /// Hides all seven tool windows; the menu handlers and LoadModule then show one.
        /// </summary>
        private void HideTools()
        {
            if(!this.IsModuleControlLoaded)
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
        /// The message window is the one tool linked back to the form: choosing a message field
        /// moves focus inside the module.
        /// </summary>
        private void AddToolMessages()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);
            this.messageToolWindow.Dock = DockStyle.Fill;
            this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
            this.messageToolWindow.MessageFieldSelected += new MessageFieldSelectedEvent(this.messageToolWindow_MessageFieldSelected);
            this.messageToolWindow.CreateSubTool(this.Module);
            this.messageToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.messageToolWindow);
        }
        private void AddToolVisitHistory()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            // Each tool window is built the same way: create it, dock it to fill, take its caption
            // from string resources, create and activate its sub tool for the module, then add it
            // to pnlTools.
            this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);
            this.visitHistoryToolWindow.Dock = DockStyle.Fill;
            this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];
            this.visitHistoryToolWindow.CreateSubTool(this.Module);
            this.visitHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
        }
        private void AddToolGrouper()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.grouperToolWindow = new GrouperToolWindow("grouper", this.CoreController);
            this.grouperToolWindow.Dock = DockStyle.Fill;
            this.grouperToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.Grouper];
            this.grouperToolWindow.CreateSubTool(this.Module);
            this.grouperToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.grouperToolWindow);
        }
        private void AddToolFieldAudit()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.fieldAuditToolWindow = new FieldAuditToolWindow("fieldAudit", this.CoreController);
            this.fieldAuditToolWindow.Dock = DockStyle.Fill;
            this.fieldAuditToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FieldAudit];
            this.fieldAuditToolWindow.CreateSubTool(this.Module);
            this.fieldAuditToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fieldAuditToolWindow);
        }
        private void AddToolRecordHistory()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.recordHistoryToolWindow = new RecordHistoryToolWindow("recordHistory", this.CoreController);
            this.recordHistoryToolWindow.Dock = DockStyle.Fill;
            this.recordHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordUpdateHistory];
            this.recordHistoryToolWindow.CreateSubTool(this.Module);
            this.recordHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.recordHistoryToolWindow);
        }
        private void AddToolInterchangeHistory()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.interchangeHistoryToolWindow = new InterchangeHistoryToolWindow("interchangeHistory", this.CoreController);
            this.interchangeHistoryToolWindow.Dock = DockStyle.Fill;
            this.interchangeHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.InterfaceUpdateHistory];
            this.interchangeHistoryToolWindow.CreateSubTool(this.Module);
            this.interchangeHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.interchangeHistoryToolWindow);
        }
        private void AddToolFileCreateHistory()
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.fileCreateHistoryToolWindow = new FileCreateHistoryToolWindow("fileCreateHistory", this.CoreController);
            this.fileCreateHistoryToolWindow.Dock = DockStyle.Fill;
            this.fileCreateHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.FileCreateHistory];
            this.fileCreateHistoryToolWindow.CreateSubTool(this.Module);
            this.fileCreateHistoryToolWindow.ActivateSubTool(this.Module);
            this.pnlTools.Controls.Add(this.fileCreateHistoryToolWindow);
        }

        /// <summary>
        /// Restores screen settings with the 100, 100 arguments, then builds the module and the
        /// settings control, so Module is set from this point on.
        /// </summary>
        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
            this.Build();
        }
        /// <summary>
        /// Escape closes the form. F7 saves and F8 cancels the record. F10 and F11 act on the
        /// record, or on the whole batch with Shift. F12 creates the file.
        /// </summary>
        private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if(e.KeyCode == Keys.F7)
            {
                this.DoSaveRecord();
            }
            else if(e.KeyCode == Keys.F8)
            {
                this.DoCancelRecord();
            }
            else if(e.KeyCode == Keys.F10)
            {
                if(e.Shift)
                {
                    this.DoReportBatch();
                }
                else
                {
                    this.DoReportRecord();
                }
            }
            else if(e.KeyCode == Keys.F11)
            {
                if(e.Shift)
                {
                    this.ExecuteVerify(false);
                }
                else
                {
                    //Quick Verify
                    this.DoVerifyRecord();
                }
            }
            else if(e.KeyCode == Keys.F12)
            {
                this.ExecuteFile();
            }
        }
        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            // With Loaded settings the user is asked first, and NO cancels the close.
            // tsbWorkStandard changes the status to WorkStandard before it calls Close, so this
            // prompt is skipped on that path.
            if(this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if(cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Batch data is reset and a built module is closed before the screen settings are
            // saved.
            this.fc_Data.Reset();

            if(this.IsModuleControlLoaded)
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

        /// <summary>
        /// Syncs the settings first, so the institution and date range used below are current.
        /// </summary>
        private void tsbChkLock_Click(object sender, EventArgs e)
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if(!this.SetFileSettings(false))
            {
                return;
            }
            //Determine if anyone is locking records
            cShowReportRecordLock.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, false);
        }
        /// <summary>
        /// Same setup as the lock check, then clears locks for the same institution and date range.
        /// </summary>
        private void tsbClrLock_Click(object sender, EventArgs e)
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if(!this.SetFileSettings(false))
            {
                return;
            }
            cClearRecordLockExcute.Execute(this.CoreController, this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
        }
        /// <summary>
        /// Shown only to LORLANIX coders. The reset runs only when the check call returns true, and
        /// the completion message is shown after it.
        /// </summary>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if(!this.SetFileSettings(false))
            {
                return;
            }
            if(cCheckReSetSubmitCIHI_NACRS0_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo))
            {
                cReSetSubmitCIHI_NACRS0_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.InstitutionDisplay, 
                  this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo);
                cShowMessageWindow.Execute(eMessageType.Error, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
        }
        /// <summary>
        /// Acts only when settings are Loaded and the last verify left messages. On Yes it sets
        /// IsWorkStandard and the WorkStandard status, then closes the form.
        /// </summary>
        private void tsbWorkStandard_Click(object sender, EventArgs e)
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if(this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
               this.BatchFileMessages != null && this.BatchFileMessages.Count > 0)
            {
                if(cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes)
                {
                    this.IsWorkStandard = true;
                    this.fc_Control.BatchFileSettings.SettingStatus = eFileSettingStatus.WorkStandard;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The module toolbar buttons run the same methods as F7, F8, F11 and F10 without Shift.
        /// </summary>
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
        /// Each menu handler hides every tool window and shows one. The message list shows
        /// directly, while the other windows call ShowSubTool for the module before they are shown.
        /// </summary>
        private void tmuMessageList_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.messageToolWindow.Visible = true;
        }
        private void tmuVisitH_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.visitHistoryToolWindow.ShowSubTool(this.Module);
            this.visitHistoryToolWindow.Visible = true;
        }
        private void tmuGrouper_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.grouperToolWindow.ShowSubTool(this.Module);
            this.grouperToolWindow.Visible = true;
        }
        private void tmuFieldAuditHist_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.fieldAuditToolWindow.ShowSubTool(this.Module);
            this.fieldAuditToolWindow.Visible = true;
        }
        private void tmuRecordHist_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.recordHistoryToolWindow.ShowSubTool(this.Module);
            this.recordHistoryToolWindow.Visible = true;
        }
        private void tmuInterfaceHist_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.interchangeHistoryToolWindow.ShowSubTool(this.Module);
            this.interchangeHistoryToolWindow.Visible = true;
        }
        private void tmuFileHist_Click(object sender, EventArgs e)
        {
            if(!this.IsModuleControlLoaded)
            {
                return;
            }
            this.HideTools();
            this.fileCreateHistoryToolWindow.ShowSubTool(this.Module);
            this.fileCreateHistoryToolWindow.Visible = true;
        }

        /// <summary>
        /// fc_Control decides whether file creation is allowed.
        /// </summary>
        private void fc_Control_FileAllowCreate(bool allow)
        {
            this.tsbFileCreate.Enabled = allow;
        }
        /// <summary>
        /// Returns the form to its state before loading: buttons on, data and message list cleared,
        /// label and bar reset, module closed if built, and messages set to null.
        /// IsModuleControlLoaded stays true, so the editor and tool windows are reused on the next
        /// selection.
        /// </summary>
        private void fc_Control_FileSettingsReset()
        {
            this.tsbBatchVerify.Enabled = true;
            this.tsbFileCreate.Enabled = true;
            this.fc_Data.Reset();
            this.batchFileMessageList.Clear();
            this.lblProgress.Text = "No Records Selected";
            this.progressBar.Value = 0;
            if(this.IsModuleControlLoaded)
            {
                this.Module.Close();
            }
            this.BatchFileMessages = null;
        }

        /// <summary>
        /// Only CurrentNACRS0 messages open a record. Focus still moves to pnlModule's first
        /// control whenever the panel has one.
        /// </summary>
        private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
        {
            //Message window is shared, so ensure load correct module
            if(moduleID == eModuleID.CurrentNACRS0)
            {
                // The editor is built on the first message selection.
                this.LoadModule();
                if(!this.IsModuleControlLoaded)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to load record, module is not set up");
                }
                else
                {
                    this.LoadRecord(recordID, fieldKey, occurrence);
                }
            }
            if (this.pnlModule.Controls.Count > 0)
            {
                this.pnlModule.Controls[0].Focus();
            }
        }
        /// <summary>
        /// Moves focus to the field named by the chosen message field, at that field's occurrence
        /// number. It does nothing when the module is not built or no message field is given.
        /// </summary>
        private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
        {
            if(!this.IsModuleControlLoaded || messageField == null)
            {
                return;
            }
            IField field = this.Module.Fields[messageField.FieldKey];
            if(field != null)
            {
                cFieldNavigate.Move(this.Module.Fields, field, Convert.ToInt64(field.FieldDetail.MultipleIndex), messageField.OccurrenceNumber);
            }
        }
        #endregion
    }
}
