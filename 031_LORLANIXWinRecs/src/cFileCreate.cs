/*
 * Wraps a file-creation object built by cFileFactory for the current core controller and file
 * settings, and drives it through pre-checks, loading, verification and creation. The constructor
 * builds the inner IFile once and subscribes to its three progress events, which are re-raised
 * unchanged through this class's own events so callers only listen here. Check runs a fixed
 * sequence of gates, each of which shows a message and stops at the first blocking failure.
 * Verify, Create and CreateCloseFile repeat a subset of those gates right before acting, since
 * locks and batch state can change between calls. Settings are read by key from the shared
 * FileSettings object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.Utils.Logging;
using System.IO;

namespace LORLANIX.WinRecs
{
    public class cFileCreate
    {
        #region Public Events
        /// <summary>
        /// These three events are re-raised from the inner file's events of the same names by the
        /// handlers at the end of the class.
        /// </summary>
        public event UpdateFileStatusHandler UpdateFileStatus;
        public event UpdateRecordProgressCountHandler UpdateRecordProgressCount;
        public event UpdateRecordProgressHandler UpdateRecordProgress;
        #endregion

        #region Constructors
        /// <summary>
        /// The handlers attached here are not unhooked anywhere in this class, so the inner file
        /// holds a reference back to this object for as long as it lives.
        /// </summary>
        public cFileCreate(ICoreController coreController, IFileSettings fileSettings)
        {
            CoreController = coreController;
            FileSettings = fileSettings;
            // CoreController and FileSettings must be assigned before this call because the
            // factory receives both.
            File = cFileFactory.Create(CoreController, FileSettings);
            File.UpdateFileStatus += File_UpdateFileStatus;
            File.UpdateRecordProgressCount += File_UpdateRecordProgressCount;
            File.UpdateRecordProgress += File_UpdateRecordProgress;
        }
        #endregion

        #region Properties
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set once in the constructor; Load, Verify, Create, CreateCloseFile and Close test it for
        /// null before use.
        /// </summary>
        private IFile File { get; set; }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Returns true as soon as the UsingPreferredFolder setting parses as true, without
        /// touching the file system. Otherwise the profile folder must be non-empty, the folder
        /// must exist or be created with the user's consent, its path must resolve to a full path
        /// and it must be writable; each failure is logged or shown and returns false.
        /// </summary>
        private bool CheckPreferredFolder()
        {
            if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.UsingPreferredFolder]))
            {
                return true;
            }

            if ((File == null) || (File.ProfileFolder.Length == 0))
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "The preferred folder for this institution has not been set up in the institution profile (you must enter the folder path");
                return false;
            }

            // Only an explicit NO stops here; any other answer goes on to try creating the folder.
            if (!File.CheckFolderExists(File.FolderName))
            {
                Log.Error("Check folder exists failed: " + File?.FolderName);
                if (cShowMessageWindow.Execute(
                        eMessageType.Question,
                        "The folder: " + File.FolderName + " does not exist. Do you wish to create it?") ==
                    eMessageResponse.NO)
                {
                    return false;
                }

                if (!File.CreateFolder(File.FolderName))
                {
                    Log.Error("Create folder failed: " + File?.FolderName);
                    cShowMessageWindow.Execute(
                        eMessageType.Error,
                        "Failed to create folder: " + File.FolderName);
                    return false;
                }
            }

            string fullPath;
            // GetFullPath throws on malformed or unsupported paths; any exception counts as a
            // failure, so fullPath is only used once it has been resolved.
            try
            {
                fullPath = System.IO.Path.GetFullPath(File.FolderName);
            }
            catch
            {
                Log.Error("Check folder permission failed: " + File?.FolderName);
                cShowMessageWindow.Execute(
                    eMessageType.Error,
                    "Unable to determine the full path: " + File.FolderName);
                return false;
            }

            // Permission is tested against the resolved absolute path, while the log and message
            // still show the folder name as stored.
            if (!File.CheckFolderPermission(fullPath))
            {
                Log.Error("Check folder permission failed: " + File?.FolderName);
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "You do not have permission to write to the folder: " + File.FolderName);
                return false;
            }

            return true;
        }

        private bool CheckFutureDateRange()
        {
            if (cCommonMethods.IsDate(FileSettings[eFileSetting.DateFrom])
                && cCommonMethods.IsDate(FileSettings[eFileSetting.DateTo])
                && ((System.DateTime.Compare(
                         cCommonMethods.ParseDateTime(FileSettings[eFileSetting.DateFrom]),
                         System.DateTime.Now)
                     < 0)
                    || (System.DateTime.Compare(
                            cCommonMethods.ParseDateTime(FileSettings[eFileSetting.DateTo]),
                            System.DateTime.Now)
                        < 0)))
            {
                return cShowMessageWindow.Execute(
                           eMessageType.Question,
                           "The date range is a future date. CIHI will reject these recordsIf you submit future records, "
                           + ". Do you still want to continue?")
                       == eMessageResponse.Yes;
            }

            return true;
        }
        #endregion

        #region Properties
        public IFileSettings FileSettings { get; set; }

        /// <summary>
        /// Reads the EditLibrary setting as an enum value, with eEditLibrary.System passed as the
        /// default to ParseEnum.
        /// </summary>
        public eEditLibrary EditLibrary
        {
            get
            {
                return cCommonMethods.ParseEnum(
                    FileSettings[eFileSetting.EditLibrary],
                    eEditLibrary.System);
            }
        }

        /// <summary>
        /// These pass-throughs read the inner file at call time, so they reflect its state after
        /// the latest Load, Verify or Create.
        /// </summary>
        public IMessagesBatch MessagesBatch => File.MessagesBatch;

        public eCanCreateFile CanCreateFile
        {
            get => File.CanCreateFile;
            set => File.CanCreateFile = value;
        }

        /// <summary>
        /// Unlike the neighbouring properties, this one comes from the settings rather than the
        /// inner file.
        /// </summary>
        public string SequenceNumber => FileSettings[eFileSetting.SequenceNumber];

        public string FolderName => File.FolderName;

        public string FileName => File.FileName;

        public string FullPath => File.FullPath;

        public string PreFileSummary => File.PreFileSummary;

        public string PostFileSummary => File.PostFileSummary;
        #endregion

        #region Public Methods
        /// <summary>
        /// Order of gates: login, preferred folder, supported fiscal year, facility file, batch
        /// locks, record locks, module access, write access, then two confirmation prompts. Missing
        /// write access, and a missing facility file in verify-only mode, only inform the user and
        /// let the check continue; every other gate returns false.
        /// </summary>
        public bool Check()
        {
            #region Q Schema
            // No verification nor login is required for NACRS CJRR3
            switch (File.FileCreateType.ToString())
            {
                // The enum value is matched by its name string, so renaming one of these enum
                // members would drop it from this bypass.
                case "NACRS_CJRR3_CIHI_Submit":
                case "NACRS_CJRR3_CIHI_Correct":
                case "NACRS_CJRR3_CIHI_Delete":
                    return true;
            }
            #endregion

            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            if (!CheckPreferredFolder())
            {
                return false;
            }

            if (!File.CheckBatchYear())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "This version of WinRecs does not create the file for the selected fiscal year.");
                return false;
            }

            if (!File.CheckFacilityFile())
            {
                // In verify-only mode the missing facility file is reported but does not block.
                if (File.IsBatchVerifyOnly)
                {
                    cShowMessageWindow.Execute(
                        eMessageType.Information,
                        "A facility file for the selected fiscal year still needs to be created");
                }
                else
                {
                    cShowMessageWindow.Execute(
                        eMessageType.Warning,
                        "A facility file for the selected fiscal year must be created before you can proceed.");
                    return false;
                }
            }

            // Batch-level and record-level locks each open their own dialog with the module and
            // settings, then end the check.
            if (File.CheckHasBatchLocks())
            {
                cInvalidBatchLock.Execute(
                    File.Module,
                    FileSettings);
                return false;
            }

            if (File.CheckHasBatchRecordLocks())
            {
                cInvalidBatchRecord.Execute(
                    File.Module,
                    FileSettings);
                return false;
            }

            if (!File.CheckModuleAccess())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "You do have permission to verify/ceate a file, however you do not have access to the module. You must change your User profile in order to continue.");
                return false;
            }

            if (!File.CheckModuleWriteAccess())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Information,
                    "You do have permission to verify/create a file, however you will not be able to make any changes because you do not have access to write to this module.");
            }

            // A false result from CheckReverifyOption or CheckEarlierDateRange is not a failure by
            // itself. It only makes the user confirm, and any answer other than Yes aborts.
            if (!File.CheckReverifyOption()
                && (cShowMessageWindow.Execute(
                        eMessageType.Question,
                        "This re-verify option will validate all abstracts that fall under the specified period. This may"
                        + " take a while. You may reduce the length of the process by changing the option to No (this would"
                        + " skip validation for those abstracts that were saved without errors). Would you like to continue"
                        + " with the selected option?")
                    != eMessageResponse.Yes))
            {
                return false;
            }

            if (!File.CheckEarlierDateRange()
                && (cShowMessageWindow.Execute(
                        eMessageType.Question,
                        "The date range may include records with a future date. These records will be rejected."
                        + " Do you still want to continue?")
                    != eMessageResponse.Yes))
            {
                return false;
            }

            return true;
        }

        public void Close()
        {
            // Does nothing when no inner file exists.
            File?.Close();
        }

        /// <summary>
        /// Returns eFileLoad.No when no inner file exists; otherwise the inner file's result is
        /// passed through.
        /// </summary>
        public eFileLoad Load()
        {
            if (File == null)
            {
                return eFileLoad.No;
            }

            return File.Load();
        }

        /// <summary>
        /// Maps the outcome to three states. Fail means there is no inner file or verification
        /// failed. Lock means records in the batch are being accessed, and the lock dialog is shown
        /// first. Pass means File.Verify(batchKey) succeeded. Record locks are checked again here
        /// because they can appear after Check has run.
        /// </summary>
        public eVerifyStatus Verify(System.Guid batchKey)
        {
            if (File == null)
            {
                return eVerifyStatus.Fail;
            }

            if (File.CheckHasBatchRecordLocks())
            {
                cInvalidBatchRecord.Execute(
                    File.Module,
                    FileSettings);
                return eVerifyStatus.Lock;
            }

            if (File.Verify(batchKey))
            {
                return eVerifyStatus.Pass;
            }

            return eVerifyStatus.Fail;
        }

        /// <summary>
        /// Sets the state on the inner file first and only then calls SyncCounts.
        /// </summary>
        public void SetSharedVerify(eCanCreateFile canCreateFile)
        {
            CanCreateFile = canCreateFile;
            File.SyncCounts();
        }

        public void Cancel()
        {
            File.Cancel();
        }

        /// <summary>
        /// Returns eFileCreate.No without creating anything when there is no inner file or it has
        /// NoElements, when the batch year is unsupported, or when batch or record locks exist; the
        /// last three also show a warning. Only when every guard passes is the inner file's Create
        /// result returned.
        /// </summary>
        public eFileCreate Create()
        {
            if ((File == null) || (File.CanCreateFile == eCanCreateFile.NoElements))
            {
                return eFileCreate.No;
            }
            else if (!File.CheckBatchYear())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "The file can not be created because the batch period selected is not supported");
                return eFileCreate.No;
            }
            else if (File.CheckHasBatchLocks())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The file can not be created");
                return eFileCreate.No;
            }
            else if (File.CheckHasBatchRecordLocks())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "The process can not proceed because there are records from this period that are currently being accessed.");
                return eFileCreate.No;
            }

            return File.Create();
        }

        /// <summary>
        /// A lighter guard than Create: only the element and batch-year checks run before the inner
        /// CreateCloseFile, and locks are not tested.
        /// </summary>
        public bool CreateCloseFile()
        {
            if ((File == null) || (File.CanCreateFile == eCanCreateFile.NoElements))
            {
                return false;
            }
            else if (!File.CheckBatchYear())
            {
                cShowMessageWindow.Execute(
                    eMessageType.Warning,
                    "The file can not be created because the batch period selected is not supported");
                return false;
            }

            return File.CreateCloseFile();
        }
        #endregion

        #region Raised Events
        /// <summary>
        /// Each raiser uses a null-conditional invoke, so nothing happens when no subscriber is
        /// attached.
        /// </summary>
        protected void OnUpdateFileStatus(string status)
        {
            UpdateFileStatus?.Invoke(status);
        }

        protected void OnUpdateRecordProgressCount(int verifyCount, int totalCount)
        {
            UpdateRecordProgressCount?.Invoke(verifyCount, totalCount);
        }

        protected void OnUpdateRecordProgress(int progress)
        {
            UpdateRecordProgress?.Invoke(progress);
        }
        #endregion

        #region Events
        /// <summary>
        /// These handlers forward their arguments unchanged, so subscribers of this class receive
        /// the same status text and counts the inner file reported.
        /// </summary>
        private void File_UpdateFileStatus(string status)
        {
            OnUpdateFileStatus(status);
        }

        private void File_UpdateRecordProgressCount(int verifyCount, int totalCount)
        {
            OnUpdateRecordProgressCount(verifyCount, totalCount);
        }

        private void File_UpdateRecordProgress(int progress)
        {
            OnUpdateRecordProgress(progress);
        }
        #endregion

        #region Fields
        /// <summary>
        /// One logger shared by all instances; in this class it is used only by the folder checks.
        /// </summary>
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
        #endregion
    }
}
