/*
 * Drives a screen that creates a Level 1 NACRS submission file: the settings control fc_Control
 * and the data control fc_Data supply a batch of records, which are verified one at a time and
 * then written as a text file made of a control header followed by one line per record. Batch
 * verify and file create share one path: LoadFileSettings syncs the settings, runs the warning and
 * error checks and loads or syncs the batch, then BatchVerify gathers messages into
 * BatchFileMessages and decides whether to stop. When messages stop a run, they are listed in
 * batchFileMessageList, and selecting one builds the module editor and its tool windows on first
 * use so the record can be opened, edited, saved or re-verified. Build runs from Load and must
 * come before any handler that uses Module, and LoadFileSettings must succeed before a verify,
 * because it is what creates BatchFileMessages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
   public partial class fFileCreateSubmitNACRS1 : Form
   {
      /// <summary>
      /// Tool windows created together by LoadModule and stacked in pnlTools. They are null until
      /// the first record is selected from the message list, so every use sits behind the
      /// IsModuleControlLoaded check.
      /// </summary>
      MessageToolWindow messageToolWindow;
      VisitHistoryToolWindow visitHistoryToolWindow;
      GrouperToolWindow grouperToolWindow;
      FieldAuditToolWindow fieldAuditToolWindow;
      RecordHistoryToolWindow recordHistoryToolWindow;
      InterchangeHistoryToolWindow interchangeHistoryToolWindow;
      FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

      /// <summary>
      /// Set to true only by tsbWorkStandard_Click just before it closes the form, so code that
      /// opened this form can read it after closing to tell that close apart from a normal one.
      /// </summary>
      public bool IsWorkStandard { get; private set; }
      /// <summary>
      /// Replaced with a fresh instance each time LoadFileSettings succeeds and set back to null on
      /// a settings reset. ExecuteVerify calls Clear on it, so it must not be null when a verify
      /// runs.
      /// </summary>
      public cBatchFileMessages BatchFileMessages { get; private set; }

      private ICoreController CoreController { get; set; }
      /// <summary>
      /// Settings object handed in by the caller. It is only passed to fc_Control.Initialize in
      /// Build, and everything later reads fc_Control.BatchFileSettings instead.
      /// </summary>
      private cBatchFileSettings LoadBatchFileSettings { get; set; }
      /// <summary>
      /// Null until Build runs from the Load event. BatchVerify switches its IsBatchVerify flag on,
      /// and LoadRecord switches it off for work on a single record.
      /// </summary>
      private IModule Module { get; set; }
      /// <summary>
      /// Lines of the file being built. Index 0 is always the control header and record lines
      /// follow in row order. The list is allocated once here and cleared at the start of each
      /// file.
      /// </summary>
      private List<string> FileContentsCIHI { get; set; }

      /// <summary>
      /// Once-only guard for LoadModule. Every tool window field and every Module call that depends
      /// on the editor checks it first.
      /// </summary>
      private bool IsModuleControlLoaded { get; set; }

      public fFileCreateSubmitNACRS1(ICoreController coreController, cBatchFileSettings batchFileSettings)
      {
         // Must come first, because every statement below sets properties on controls that
         // InitializeComponent creates.
         InitializeComponent();

         // The form title is set below from a literal, while the menu captions come from the
         // string resource, so they follow the user's language.
         this.IsWorkStandard = false;
         this.BatchFileMessages = null;

         this.CoreController = coreController;
         this.LoadBatchFileSettings = batchFileSettings;
         this.Module = null;
         this.FileContentsCIHI = new List<string>();
         this.IsModuleControlLoaded = false;

         IStringResource stringResource = coreController.CoreControlDetail.StringResource;
         this.Text = " WinRecs Tools - NACRS - Level: 1 File Create - Submission ";

         // Clear Record Locks appears for coder users, or when the ClearRecordLock profile element
         // is exactly the string "1".
         tsbClrLock.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder ||
                              this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1";

         tsbReset.Visible = this.CoreController.CoreControlDetail.User.IsLORLANIXCoder;
         // Stays disabled until BatchVerify has found at least one message, because leaving to
         // work in the standard environment only makes sense when there are records to fix.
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

         // Record Update History is shown only when the AccessUpdateHistory profile element parses
         // as true.
         tmuRecordHist.Visible = cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUpdateHistory));

         //if user does not have access to any of the module tools, then hide the menu
         if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] == eOperationAccess.No)
         {
            // A user with no Read access to the Chart Locator module loses the Chart Activity
            // item.
            this.tmuChartAct.Visible = false;
         }
         if (this.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] == eOperationAccess.No)
         {
            // No Read access to Chart Deficiency hides both deficiency items.
            this.tmuDefHist.Visible = false;
            this.tmuChartDef.Visible = false;
         }
         if (coreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] == eOperationAccess.No)
         {
            // No Read access to Release Information hides the request item and also Chart
            // Deficiency.
            this.tmuRequestHist.Visible = false;
            this.tmuChartDef.Visible = false;

         }
         // Whatever the permission checks above set, these nine items end up hidden. The other
         // seven menu items are exactly the ones given click handlers below.
         tmuChartInfo.Visible = false;
         tmuAssessLinks.Visible = false;
         tmuVolumeList.Visible = false;
         tmuRequestHist.Visible = false;
         tmuDefHist.Visible = false;
         tmuChartDef.Visible = false;
         tmuZENVAFENRegister.Visible = false;
         tmuChartAct.Visible = false;
         tmuFieldDef.Visible = false;

         // Load runs Build, which creates Module. KeyDown works because the designer sets
         // KeyPreview, so the form sees function keys before the focused child control does.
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


         // fc_Control raises these events to turn File Create on or off and to report that the
         // chosen settings were reset. The reset event clears all batch state held by this form.
         fc_Control.FileAllowCreate += fc_Control_FileAllowCreate;
         fc_Control.FileSettingsReset += fc_Control_FileSettingsReset;

         // The message list raises this event when the user picks a message, passing the module,
         // record, field key and occurrence to open.
         batchFileMessageList.BatchFileMessageRecordSelect += batchFileMessageList_BatchFileMessageRecordSelect;
      }

      private void Build()
      {
         // Creates the editing module for the current NACRS1 module under the FileCreateBatch
         // owner and the user's role ID. Both batch verify and the single-record editor use this
         // one instance.
         this.Module = this.CoreController.CreateModule(eModuleOwner.FileCreateBatch,
                                                        this.CoreController.CoreControlDetail.User.UserProfile.RoleID,
                                                        eModuleID.CurrentNACRS1);

         // Gives the settings control the settings supplied to the constructor. Later code reads
         // fc_Control.BatchFileSettings, not LoadBatchFileSettings.
         this.fc_Control.Initialize(this.CoreController, this.LoadBatchFileSettings);
      }

      private bool ExecuteVerify(bool isCreate)
      {
         // Runs on every call, even when the login check below fails.
         this.fc_Control.CheckCompleteReverify();

         // The checks short-circuit left to right. When isCreate is true, LoadFileSettings is
         // skipped here because ExecuteFile has already called LoadFileSettings(true) just before.
         // The Enabled test keeps a second verify from starting while one is running, for example
         // through a click or Shift+F11 that Application.DoEvents lets through during the loop.
         if (cCheckLogInStatus.GetInstance().Execute() &&
             this.tsbBatchVerify.Enabled &&
             (isCreate || this.LoadFileSettings(isCreate)) &&
             this.fc_Data.BatchDataSet != null)
         {
            // Disabling the button is what makes the Enabled check above act as a re-entry guard.
            // It is turned back on after BatchVerify returns, whatever the result.
            this.tsbBatchVerify.Enabled = false;

            this.BatchFileMessages.Clear();
            this.progressBar.Value = 0;
            // The bar's maximum is CountVerify while the loop walks every row of the batch table.
            // If there are more rows than that, UpdateProgressBarVerify clamps the value.
            this.progressBar.Maximum = this.fc_Data.CountVerify;

            // True means go on: no messages, or the user declined to review them during a create.
            // False means the messages are now shown in the list. Callers that only verify ignore
            // the result.
            bool isVerified = this.BatchVerify(isCreate);

            this.tsbBatchVerify.Enabled = true;

            return isVerified;
         }

         return false;
      }

      /// <summary>
      /// Verifies every record of the loaded batch into BatchFileMessages, then sorts the most
      /// serious message types into one outcome. Priority is coder first, then warning, then error.
      /// For example, a system Warning alongside an EMT_Critical gives Warn, because the warning
      /// branch is tested before the error branch. Any other combination of types leaves the
      /// outcome at Pass.
      /// </summary>
      private bool BatchVerify(bool isCreate)
      {
         int progress = 0;
         // Puts the shared module into batch mode for the per-record verifies. LoadRecord switches
         // it back off before editing a single record.
         this.Module.IsBatchVerify = true;

         foreach (DataRow dataRow in this.fc_Data.BatchDataSet.Tables[0].Rows)
         {
            // The batch key is rebuilt as a Guid on every row from fc_Data.BatchKey, which
            // SetFileSettings prepared earlier through SetUpBatchKey.
            Guid batchKey = new Guid(this.fc_Data.BatchKey);
            // The row's stored IsValid and IsCustomValid columns are parsed into the two verify
            // types, with Pass given as the fallback value.
            cVerifyType verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsValid"].ToString(), eVerifyType.Pass),
                                                     cCommonMethods.ParseEnum<eVerifyType>(dataRow["IsCustomValid"].ToString(), eVerifyType.Pass));

            // Each record is verified on its own by its RecordID. Messages build up in the shared
            // BatchFileMessages object, which is read once the loop ends.
            cBatchVerify.Execute(batchKey,
                                 verifyType,
                                 this.fc_Control.BatchFileSettings,
                                 this.BatchFileMessages,
                                 this.Module,
                                 cCommonMethods.ParseLong(dataRow["RecordID"].ToString()));

            // The counter is pre-incremented, so the first row reports 1 and the last row reports
            // the row count. Each call also pumps pending window messages so the bar repaints.
            this.UpdateProgressBarVerify(++progress);
         }

         // Counts are refreshed after all rows are verified. ValidRecordCount later reads the
         // resulting CountValid.
         this.fc_Data.SetBatchValidCount();

         // Determine the type of verify failure (LORLANIXCoder, Warn, Error)
         eVerifyFile verifyFile = eVerifyFile.Pass;

         // For a coder user, any system or EMT message at all, whatever its type, gives the coder
         // outcome. This branch is tested before the warning and error branches.
         if (CoreController.CoreControlDetail.User.IsLORLANIXCoder && (this.BatchFileMessages.MajorMessageTypeSystem != eMessageType.None || this.BatchFileMessages.MajorMessageTypeEMT != eMessageType.None))
         {
            verifyFile = eVerifyFile.LORLANIXCoder;
         }
         else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Warning || this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Warning)
         {
            verifyFile = eVerifyFile.Warn;
         }
         else if (this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Critical ||
                  this.BatchFileMessages.MajorMessageTypeSystem == eMessageType.Error ||
                  this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Critical ||
                  this.BatchFileMessages.MajorMessageTypeEMT == eMessageType.EMT_Error)
         {
            verifyFile = eVerifyFile.Error;
         }

         // If create is being executed then check for messages by type and ask the user what he wants to do
         if (isCreate)
         {
            // During a create, answering No means the user does not want to review, so the method
            // returns true and ExecuteFile goes on to write the file. Any other answer falls
            // through so the list is shown and the create stops.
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
               // With errors, the created file holds only verified records, as the prompt tells
               // the user.
               if (cShowMessageWindow.Execute(eMessageType.Question, "There are error messages in this batch. The file will be created, but only with verified records. Would you like to review the errors?") == eMessageResponse.NO)
               {
                  return true;
               }
            }
         }

         // Check if any message will be reported, if yes then show the Message List window
         if (verifyFile == eVerifyFile.Pass)
         {
            // Verify-only runs reach this point too, so a clean batch returns true without showing
            // the message list.
            return true;
         }

         this.lblProgress.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchErrorWarnFound];
         // Fills the left-hand message list with this run's messages. Selecting an entry there
         // later fires batchFileMessageList_BatchFileMessageRecordSelect.
         this.batchFileMessageList.Build(this.CoreController, this.BatchFileMessages);
         this.tsbWorkStandard.Enabled = this.BatchFileMessages.Count > 0;

         return false;
      }

      /// <summary>
      /// Full create path: settings, verify and record count must all pass before anything is
      /// written. The file is written first, and the database updates run only after CreateFileCIHI
      /// succeeds. On success both buttons stay disabled until fc_Control raises FileSettingsReset,
      /// which turns them back on.
      /// </summary>
      private bool ExecuteFile()
      {
         // LoadFileSettings(true) runs before ExecuteVerify(true), which relies on it and skips
         // loading settings itself. ValidRecordCount reads the counts that BatchVerify refreshed.
         if (cCheckLogInStatus.GetInstance().Execute() &&
             this.tsbFileCreate.Enabled && this.tsbBatchVerify.Enabled &&
             this.LoadFileSettings(true) &&
             this.ExecuteVerify(true) &&
             this.ValidRecordCount())
         {
            this.tsbBatchVerify.Enabled = false;
            this.tsbFileCreate.Enabled = false;

            // File name is the same in preferred computer or in SELECT folder
            string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

            // Slot 0 of the settings' file names holds the generated name. It is built from the
            // batch year, batch period, institution display, the level "1" and the current
            // sequence number, so UpdateSequenceNumber is called only after the name has been
            // used.
            this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear,
                                                                                                  this.fc_Control.BatchFileSettings.BatchPeriod,
                                                                                                  this.fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                                                  "1",
                                                                                                  this.fc_Control.BatchFileSettings.SequenceNumber));
            // The folder and file name are joined with a single backslash, so FileFolder is
            // expected to have no trailing separator.
            string filePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);

            if (!this.CreateFileCIHI(filePath))
            {
               // If nothing was written, both buttons are turned back on and no batch records or
               // settings are touched, so the user can try again.
               this.tsbBatchVerify.Enabled = true;
               this.tsbFileCreate.Enabled = true;
               return false;
            }
            // The commands that fc_Data builds for the batch records run only after the file
            // exists on disk.
            ICommands batchUpdateCommands = this.fc_Data.BatchRecordCommands();
            cDataAccess.GetInstance().ExecuteStatements(batchUpdateCommands);


            // Advances the counters that the next file will use. BatchPeriod advances only for
            // institutions whose level code is "A".
            this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
            this.fc_Control.BatchFileSettings.UpdatePeriodClose();
            this.fc_Control.BatchFileSettings.UpdateAbstractNumber();
            if (this.fc_Control.BatchFileSettings.InstitutionLevelCode == "A")
            {
               this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
            }

            // Removes this user's NACRS batch lock for the same care type, institution and date
            // range that the settings selected.
            cBatchLock.Delete(this.CoreController.CoreControlDetail.User.UserID,
                              eModuleType.NACRS,
                              this.fc_Control.BatchFileSettings.CareType,
                              this.fc_Control.BatchFileSettings.InstitutionSystem,
                              this.fc_Control.BatchFileSettings.DateFrom,
                              this.fc_Control.BatchFileSettings.DateTo);

            // Shows the folder and the written path in the data panel.
            this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePath);

            return true;
         }

         return false;
      }

      /// <summary>
      /// Syncs the settings in fc_Control, then prepares the batch key only if that succeeds, so
      /// BatchVerify never reads a key built from settings that failed to sync. Lock, reset and
      /// report actions call it with false.
      /// </summary>
      private bool SetFileSettings(bool isCreate)
      {
         if (this.fc_Control.SyncSettings(isCreate))
         {
            this.fc_Data.SetUpBatchKey();
            return true;
         }

         return false;
      }

      /// <summary>
      /// Order matters: settings sync, then the warning checks, then the error checks, and only
      /// then the batch load or sync. A CloseFile result writes a header-only close file and still
      /// returns false, so no verify or create follows it.
      /// </summary>
      private bool LoadFileSettings(bool isCreate)
      {
         if (this.SetFileSettings(isCreate) && this.CheckFileSettingsWarn() && this.CheckFileSettingsError())
         {
            eLoadFile loadBatchStatus;

            // The first call loads the batch from the database through the module's core
            // controller. Later calls sync the already loaded batch with the current settings.
            if (this.fc_Data.BatchLoaded)
            {
               loadBatchStatus = this.fc_Data.SyncBatchData(this.fc_Control.BatchFileSettings);
            }
            else
            {
               loadBatchStatus = this.fc_Data.LoadBatchData(this.Module.CoreController, this.fc_Control.BatchFileSettings);
            }

            switch (loadBatchStatus)
            {
               case eLoadFile.Fail: return false;
               case eLoadFile.No: return false;
               case eLoadFile.CloseFile:
                  this.CreateFileClose();
                  return false;
               case eLoadFile.Grouper: return false;

               default:
                  // Each successful load starts a new message collection tied to the current
                  // settings, so messages from an earlier settings choice never carry over.
                  this.BatchFileMessages = new cBatchFileMessages(this.fc_Control.BatchFileSettings);
                  return true;
            }
         }

         return false;
      }

      // These are error conditions if any occurs execution must stop
      private bool CheckFileSettingsError()
      {
         // Checks run in a fixed order and stop at the first failure. Some of them may show their
         // own message before returning false.
         if (!cFileCreateCommon.ValidModuleAccess())
         {
            return false;
         }

         cFileCreateCommon.ValidModuleWriteAccess();

         if (!cFileCreateCommon.ValidPreferredFolder(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidBatchYear(this.fc_Control.BatchFileSettings.BatchYear))
         {
            return false;
         }

         // A Level 3 submission already created for this institution and period blocks any Level 1
         // file for it.
         if (cCheckHasSubmitNACRS3_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.PeriodDateFrom, this.fc_Control.BatchFileSettings.PeriodDateTo))
         {
            cShowMessageWindow.Execute(eMessageType.Error, "A Level 3 submission file has been created. You cannot proceed with Level 1 submission file creation");
            return false;
         }

         // The facility file check happens here when IsFileCreate is set, and in
         // CheckFileSettingsWarn when it is not, so each settings load runs it in one place only.
         // The file name used is NACRS_FI_ followed by the batch year.
         if (this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
         {
            return false;
         }

         // Lock checks run last, after every settings-only check has passed.
         if (!cFileCreateCommon.ValidHasBatchLocks(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidHasBatchRecordLocks(eModuleType.NACRS, this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         return true;
      }

      // These are warning conditions if any occurs user must be asked if done wants to continue or if done execution must stop
      private bool CheckFileSettingsWarn()
      {
         // Once a batch is loaded, later runs skip all the warning prompts, so the user is asked
         // only on the first load of a settings choice.
         if (this.fc_Data.BatchLoaded)
         {
            return true;
         }

         if (!cFileCreateCommon.ValidEditLibrary(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidIncludeSubmit(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidIsFileCreate(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         // Runs the facility file check for settings where IsFileCreate is false.
         // CheckFileSettingsError covers the other case.
         if (!this.fc_Control.BatchFileSettings.IsFileCreate && !cFileCreateCommon.ValidFacilityFile(this.fc_Control.BatchFileSettings, "NACRS_FI_" + this.fc_Control.BatchFileSettings.BatchYear))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidReverifyOption(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         if (!cFileCreateCommon.ValidEarlierDateRange(this.fc_Control.BatchFileSettings))
         {
            return false;
         }

         return true;
      }

      private bool ValidRecordCount()
      {
         // An empty batch always stops. A batch with no valid records stops unless the
         // LORLANIXCoder setting parses as true.
         if ((this.fc_Data.CountCurrentBatch == 0) ||
             ((this.fc_Data.CountValid == 0) && !cCommonMethods.ParseBoolean(this.fc_Control.BatchFileSettings.LORLANIXCoder)))
         {
            cShowMessageWindow.Execute(eMessageType.Information, "There are no valid records to submit within the selected criteria");
            return false;
         }

         return true;
      }

      /// <summary>
      /// The parameter receives the full file path from ExecuteFile. The header takes the row count
      /// and comes first, then one line per row in dataset order, and the file is written once
      /// every line is built. A null dataset writes nothing and returns false. The DataSet is
      /// disposed when the using block ends, on either path.
      /// </summary>
      private bool CreateFileCIHI(string fileFolderPath)
      {
         this.FileContentsCIHI.Clear();

         using (DataSet dataSet = this.fc_Data.GetBatchFileContent())
         {
            if (dataSet != null)
            {
               int count = dataSet.Tables[0].Rows.Count;
               // Records the number of rows actually written on the data control.
               this.fc_Data.BatchRecordCount = count;

               this.progressBar.Value = 0;
               this.progressBar.Maximum = count;
               int progress = 0;

               // The batch period is left-padded with zeros to two characters, so "3" becomes
               // "03". The count is written as the plain number, so 250 rows give "250".
               // PeriodClose comes from the current settings and the level is "1".
               this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), count.ToString(), this.fc_Control.BatchFileSettings.PeriodClose, "1"));

               foreach (DataRow dataRow in dataSet.Tables[0].Rows)
               {
                  long recordID = cCommonMethods.ParseLong(dataRow["RecordID"].ToString());
                  this.CheckBatchRecordLine(recordID, dataRow);

                  this.UpdateProgressBarCreate(++progress);
               }

               // Everything is written in one call after the loop, so an exception partway through
               // the rows leaves no file behind.
               cCreateBatchFileStream.Execute(fileFolderPath, this.FileContentsCIHI);
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Writes a period-close file that holds only the header, with a record count of "000000" and
      /// period close "1". The name and path are built the same way as in ExecuteFile. It sets
      /// PeriodClose to "1" on the settings before the update calls, so the stored settings reflect
      /// the close.
      /// </summary>
      private bool CreateFileClose()
      {
         this.FileContentsCIHI.Clear();
         this.progressBar.Value = 0;
         // A maximum of 1 lets the single UpdateProgressBarCreate(1) call at the end fill the bar.
         this.progressBar.Maximum = 1;

         this.FileContentsCIHI.Add(cGetControlHeaderSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod.PadLeft(2, '0'), "000000", "1", "1"));

         // File name is the same in preferred computer or in SELECT folder
         string fileFolderPath = this.fc_Control.BatchFileSettings.FileFolder;

         this.fc_Control.BatchFileSettings.SetFileName(0, cGetFileNameSubmitCIHI_NACRS.Execute(this.fc_Control.BatchFileSettings.BatchYear,
                                                                                               this.fc_Control.BatchFileSettings.BatchPeriod,
                                                                                               this.fc_Control.BatchFileSettings.InstitutionDisplay,
                                                                                               "1",
                                                                                               this.fc_Control.BatchFileSettings.SequenceNumber));

         string filePath = fileFolderPath + "\\" + this.fc_Control.BatchFileSettings.GetFileName(0);
         cCreateBatchFileStream.Execute(filePath, this.FileContentsCIHI);

         // Must be set before UpdatePeriodClose so the close flag is what gets saved.
         this.fc_Control.BatchFileSettings.PeriodClose = "1";
         this.fc_Control.BatchFileSettings.UpdateSequenceNumber();
         this.fc_Control.BatchFileSettings.UpdatePeriodClose();
         this.fc_Control.BatchFileSettings.UpdateAbstractNumber();
         if (this.fc_Control.BatchFileSettings.InstitutionLevelCode == "A")
         {
            this.fc_Control.BatchFileSettings.UpdateBatchPeriod();
         }

         this.UpdateProgressBarCreate(1);

         this.fc_Data.DisplayCreatedFiles(fileFolderPath, filePath);

         return true;
      }

      /// <summary>
      /// Builds one file line by joining 21 element columns of the row in a fixed order with no
      /// separator, so the column order sets the line layout. DBNull.ToString() returns an empty
      /// string, so a null column adds nothing to the line. A null row adds no line at all.
      /// </summary>
      private void CheckBatchRecordLine(long recordID, DataRow content)
      {
         if (content == null)
         {
            return;
         }

         StringBuilder sb = new StringBuilder();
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

         FileContentsCIHI.Add(sb.ToString());
         // Called for each row with that row's AbstractNumber, after the row's line has been
         // added. UpdateAbstractNumber in ExecuteFile later saves it.
         this.fc_Control.BatchFileSettings.SetAbstractNumber(cCommonMethods.ParseInteger(content["AbstractNumber"].ToString()));
      }

      /// <summary>
      /// Clamps the value to the maximum because setting ProgressBar.Value above Maximum throws.
      /// For example, with Maximum 50 and a 51st row, 51 becomes 50. The label text also takes the
      /// skipped-record count.
      /// </summary>
      private void UpdateProgressBarVerify(int progress)
      {
         if (progress > this.progressBar.Maximum)
            progress = this.progressBar.Maximum;

         this.lblProgress.Text = cFileCreateCommon.UpdateProgressBarVerify(progress, this.progressBar.Maximum, this.fc_Data.CountSkip);
         this.progressBar.Value = progress;
         // Lets the label and bar repaint during the long loop, which runs on the UI thread.
         Application.DoEvents();
      }

      /// <summary>
      /// Same clamping as the verify version, but the label text takes the invalid-record count.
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
      /// Gives focus to the first ModuleSubToolWindow found in pnlModule, the editor that
      /// LoadModule adds there, and then to its input.
      /// </summary>
      private void FocusModule()
      {
         foreach (Control control in this.pnlModule.Controls)
         {
            if (control is ModuleSubToolWindow)
            {
               control.Focus();
               ((ModuleSubToolWindow)control).SetInputFocus();
               return;
            }
         }
      }

      /// <summary>
      /// Builds the editor and the seven tool windows once, on the first record selection. The flag
      /// is set before the AddTool calls because each of them returns early while it is still
      /// false.
      /// </summary>
      private void LoadModule()
      {
         if (this.IsModuleControlLoaded)
         {
            return;
         }

         this.IsModuleControlLoaded = true;

         ModuleSubToolWindow moduleSubToolWindow = new ModuleSubToolWindow();
         moduleSubToolWindow.Dock = DockStyle.Fill;
         moduleSubToolWindow.Text = this.Module.ModuleElement.ModuleTitle;
         // Binds the editor to the shared Module, the same instance used for batch verify.
         moduleSubToolWindow.Fill(this.CoreController, this.Module);

         // Clears the panel before adding the editor, so pnlModule holds exactly one control,
         // which batchFileMessageList_BatchFileMessageRecordSelect focuses as Controls[0].
         this.pnlModule.Controls.Clear();
         this.pnlModule.Controls.Add(moduleSubToolWindow);

         this.AddToolMessages();
         this.AddToolVisitHistory();
         this.AddToolGrouper();
         this.AddToolFieldAudit();
         this.AddToolRecordHistory();
         this.AddToolInterchangeHistory();
         this.AddToolFileCreateHistory();

         // All seven windows are docked to fill the same panel, so hiding all of them and then
         // showing one leaves the message list on top.
         this.HideTools();
         this.messageToolWindow.Visible = true;
      }

      /// <summary>
      /// Opens a record picked from the message list. It leaves batch mode, loads the record by
      /// key, puts it into edit, re-verifies it and moves to the named field and occurrence. It
      /// stops if the editor is not built yet or if the record load fails.
      /// </summary>
      private void LoadRecord(long recordKey, string fieldKey, int occurrence)
      {
         if (!this.IsModuleControlLoaded)
         {
            return;
         }

         this.Module.IsBatchVerify = false;

         if (!cRecordLoad.Execute(this.Module, recordKey))
         {
            return;
         }

         this.DoEditRecord();
         this.DoVerifyRecord();

         this.FocusModule();

         // The field key comes from the batch message. If the module has no field with that key,
         // the lookup gives null and the record stays open without moving.
         IField fieldToNavigateTo = this.Module.Fields[fieldKey];
         if (fieldToNavigateTo != null)
         {
            cFieldNavigate.Move(this.Module.Fields, fieldToNavigateTo, fieldToNavigateTo.FieldDetail.MultipleIndex, occurrence);
         }
      }

      /// <summary>
      /// Puts the loaded record into edit without showing status messages. It does nothing before
      /// the editor exists or while the record is Idle.
      /// </summary>
      private void DoEditRecord()
      {
         if (!this.IsModuleControlLoaded ||
             this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle ||
             this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
         {
            return;
         }

         cRecordEdit.Execute(this.Module, eShowMessageStatus.Skip);
      }

      /// <summary>
      /// Saving first re-verifies against the settings' edit library. A Critical system or EMT
      /// result runs cInvalidRequiredFields and stops, so the record stays as it was. Otherwise the
      /// splash dialog runs modally with the module, and the record is then put back into edit so
      /// work can go on.
      /// </summary>
      private void DoSaveRecord()
      {
         if (!this.IsModuleControlLoaded ||
             this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
         {
            return;
         }

         DateTime start = DateTime.Now;

         // Closes the module's current messages before the verify fills them again.
         this.Module.Messages.Close();

         // The last argument is the inverse of KeepDisabledValue, so turning that setting on
         // passes false here.
         IVerifyType verifyType = cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);

         DateTime end = DateTime.Now;
         TimeSpan timeSpan = end.Subtract(start);

         if (verifyType.VerifyTypeSystem == eVerifyType.Critical || verifyType.VerifyTypeEMT == eVerifyType.Critical)
         {
            cInvalidRequiredFields.Execute();

            return;
         }

         start = DateTime.Now;

         fSplash splash = new fSplash(this.Module);
         splash.ShowDialog();

         end = DateTime.Now;
         timeSpan = end.Subtract(start);

         this.DoEditRecord();
      }

      private void DoCancelRecord()
      {
         if (!this.IsModuleControlLoaded ||
             this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
         {
            return;
         }

         // Cancels the record in edit. Like save, it is skipped before the editor exists or while
         // the record is Idle.
         cRecordCancel.Execute(this.Module);
      }

      private void DoVerifyRecord()
      {
         if (!this.IsModuleControlLoaded ||
             this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
         {
            return;
         }

         // Same verify as the first step of a save, with the same edit library and disabled-value
         // flag, but without the save itself.
         this.Module.Messages.Close();
         cRecordVerifySystem.Execute(this.Module, this.Module.Messages, this.fc_Control.BatchFileSettings.EditLibrary, !this.fc_Control.BatchFileSettings.KeepDisabledValue);
      }

      private void DoReportRecord()
      {
         // Opens the report window for the current module with empty values in both string
         // parameters.
         cShowReportViewWindow.Execute(this.CoreController, this.Module, string.Empty, string.Empty);
      }
      /// <summary>
      /// Bound to Shift+F10 and the batch report button. Only the settings sync runs first, with no
      /// load or verify, so reports can run before any batch is loaded.
      /// </summary>
      private void DoReportBatch()
      {
         if (cCheckLogInStatus.GetInstance().Execute() &&
             this.SetFileSettings(false))
         {
            // Report parameters come from the current settings with "N" in both flags, under the
            // "File" category.
            cLaunchReportSelect.Execute(this.CoreController,
                                        null,
                                        this.fc_Control.BatchFileSettings.InstitutionSystem,
                                        cGetReportParameter.Execute(this.fc_Control.BatchFileSettings, "N", "N"),
                                        "File",
                                        null);
         }
      }

      /// <summary>
      /// Hides all seven tool windows. It has to wait for LoadModule because the fields are null
      /// until then.
      /// </summary>
      private void HideTools()
      {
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
      /// Each AddTool method follows the same steps: create the window, dock it to fill pnlTools,
      /// set its caption from the string resource, create and then activate its sub-tool for the
      /// shared Module, and add it to the panel.
      /// </summary>
      private void AddToolMessages()
      {
         if (!this.IsModuleControlLoaded)
         {
            return;
         }

         this.messageToolWindow = new MessageToolWindow("messageList", this.CoreController.CoreControlDetail.User, this.CoreController.CoreControlDetail.Profile);
         this.messageToolWindow.Dock = DockStyle.Fill;
         this.messageToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.MessageList];
         // Picking a message field in this window moves the editor to that field through
         // messageToolWindow_MessageFieldSelected.
         this.messageToolWindow.MessageFieldSelected += this.messageToolWindow_MessageFieldSelected;

         this.messageToolWindow.CreateSubTool(this.Module);
         this.messageToolWindow.ActivateSubTool(this.Module);
         this.pnlTools.Controls.Add(this.messageToolWindow);
      }

      private void AddToolVisitHistory()
      {
         if (!this.IsModuleControlLoaded)
         {
            return;
         }

         this.visitHistoryToolWindow = new VisitHistoryToolWindow("visitHistory", this.CoreController);
         this.visitHistoryToolWindow.Dock = DockStyle.Fill;
         this.visitHistoryToolWindow.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.VisitHistory];

         this.visitHistoryToolWindow.CreateSubTool(this.Module);
         this.visitHistoryToolWindow.ActivateSubTool(this.Module);
         this.pnlTools.Controls.Add(this.visitHistoryToolWindow);
      }

      private void AddToolGrouper()
      {
         if (!this.IsModuleControlLoaded)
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
         if (!this.IsModuleControlLoaded)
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
         if (!this.IsModuleControlLoaded)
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
         if (!this.IsModuleControlLoaded)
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
         if (!this.IsModuleControlLoaded)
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

      #region - Event Handlers -
      /// <summary>
      /// Restores the saved window placement, then builds the module and settings control. Any
      /// handler that uses Module depends on this having run first.
      /// </summary>
      private void FormLoad_EventHandler(object sender, EventArgs e)
      {
         // Initialize form settings from previously saved values
         cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User,
                                      this,
                                      100,
                                      100);

         this.Build();
      }

      private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
      {
         // Key map: Esc closes, F7 saves, F8 cancels, F10 opens record reports and Shift+F10 batch
         // reports, F11 verifies the record and Shift+F11 the batch, and F12 creates the file. The
         // F10, F11 and F12 keys match the tooltips the designer sets.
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
               this.ExecuteVerify(false);
            }
            else
            {
               this.DoVerifyRecord();
            }
         }

         else if (e.KeyCode == Keys.F12)
         {
            this.ExecuteFile();
         }
      }

      private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
      {
         // While settings are Loaded, the user must confirm closing, and answering No keeps the
         // form open. Before closing, tsbWorkStandard_Click changes the status to WorkStandard, so
         // it skips this prompt.
         if ((this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded) &&
             (cShowMessageWindow.Execute(eMessageType.Question, "Closing the window will cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO))
         {
            e.Cancel = true;
            return;
         }

         // Cleanup runs only once closing is confirmed: the batch data is reset, the module is
         // closed if the editor was built, and the window placement is saved.
         this.fc_Data.Reset();

         if (this.IsModuleControlLoaded)
         {
            this.Module.Close();
         }

         // Save form settings for next time e.g. window size.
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
         // Shows the record locks for the selected institution and date range. The final false is
         // passed unchanged to the lock report.
         if (cCheckLogInStatus.GetInstance().Execute() && this.SetFileSettings(false))
         {
            cShowReportRecordLock.Execute(
                           this.CoreController,
                           this.fc_Control.BatchFileSettings.InstitutionSystem,
                           this.fc_Control.BatchFileSettings.DateFrom,
                           this.fc_Control.BatchFileSettings.DateTo,
                           false);
         }
      }

      private void tsbClrLock_Click(object sender, EventArgs e)
      {
         if (cCheckLogInStatus.GetInstance().Execute() && this.SetFileSettings(false))
         {
            // Clears the record locks for the selected institution and date range. The button is
            // visible only to users allowed by the constructor's check.
            cClearRecordLockExcute.Execute(this.CoreController,
                                 this.fc_Control.BatchFileSettings.InstitutionSystem,
                                 this.fc_Control.BatchFileSettings.DateFrom,
                                 this.fc_Control.BatchFileSettings.DateTo);
         }
      }

      private void tsbReset_Click(object sender, EventArgs e)
      {
         if (cCheckLogInStatus.GetInstance().Execute() && this.SetFileSettings(false))
         {
            // The reset runs only when this check allows it for the institution, date range and
            // care type, and the completion message appears only after the reset has run.
            if (cCheckReSetSubmitCIHI_NACRS1_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, this.fc_Control.BatchFileSettings.CareType))
            {
               cReSetSubmitCIHI_NACRS1_FC.Execute(this.fc_Control.BatchFileSettings.InstitutionSystem, this.fc_Control.BatchFileSettings.InstitutionDisplay, this.fc_Control.BatchFileSettings.BatchYear, this.fc_Control.BatchFileSettings.BatchPeriod, this.fc_Control.BatchFileSettings.DateFrom, this.fc_Control.BatchFileSettings.DateTo, this.fc_Control.BatchFileSettings.CareType);
               cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
            }
         }
      }

      private void tsbWorkStandard_Click(object sender, EventArgs e)
      {
         if (!cCheckLogInStatus.GetInstance().Execute())
         {
            return;
         }

         // All four conditions must hold: loaded settings, a non-null message collection with at
         // least one message, and a Yes answer. Any other answer leaves the form open.
         if ((this.fc_Control.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded) &&
             (this.BatchFileMessages != null) &&
             (this.BatchFileMessages.Count > 0) &&
             (cShowMessageWindow.Execute(eMessageType.Question, "Would you like to close the file create window and cancel the currently selected file settings in order to work in the standard environment? ") == eMessageResponse.Yes))
         {
            // The status is changed before Close so the closing handler does not ask again.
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
      /// The message list window is only shown again. The other menu handlers also call ShowSubTool
      /// to refresh their window for the current module before showing it.
      /// </summary>
      private void tmuMessageList_Click(object sender, EventArgs e)
      {
         if (!this.IsModuleControlLoaded)
         {
            return;
         }

         this.HideTools();
         this.messageToolWindow.Visible = true;
      }

      private void tmuVisitH_Click(object sender, EventArgs e)
      {
         if (!this.IsModuleControlLoaded)
         {
            return;
         }

         this.HideTools();
         this.visitHistoryToolWindow.ShowSubTool(this.Module);
         this.visitHistoryToolWindow.Visible = true;
      }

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

      /// <summary>
      /// fc_Control decides when File Create may be pressed. Batch verify is not affected.
      /// </summary>
      private void fc_Control_FileAllowCreate(bool allow)
      {
         this.tsbFileCreate.Enabled = allow;
      }

      /// <summary>
      /// Returns the screen to its starting state for new settings: both buttons on, batch data and
      /// message list cleared, progress reset, module closed and messages dropped. The editor and
      /// tool windows stay built, so the next record selection reuses them through LoadRecord.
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
      /// Only messages for the current NACRS1 module open a record. For any module, focus then
      /// moves to the editor if one is in pnlModule.
      /// </summary>
      private void batchFileMessageList_BatchFileMessageRecordSelect(eModuleID moduleID, long recordID, string fieldKey, int occurrence)
      {
         if (moduleID == eModuleID.CurrentNACRS1)
         {
            this.LoadModule();
            if (!this.IsModuleControlLoaded)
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
      /// Moves the editor to the field and occurrence of the selected message. Nothing happens if
      /// no field is given or if the module has no field with that key.
      /// </summary>
      private void messageToolWindow_MessageFieldSelected(IMessage message, IMessageField messageField)
      {
         if (!this.IsModuleControlLoaded || messageField == null)
         {
            return;
         }

         IField fieldToNavigateTo = this.Module.Fields[messageField.FieldKey];
         if (fieldToNavigateTo != null)
         {
            cFieldNavigate.Move(this.Module.Fields, fieldToNavigateTo, fieldToNavigateTo.FieldDetail.MultipleIndex, messageField.OccurrenceNumber);
         }
      }
      #endregion
   }
}
