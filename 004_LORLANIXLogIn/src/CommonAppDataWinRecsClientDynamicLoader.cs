using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn
{
    public class CommonAppDataWinRecsClientDynamicLoader : WinRecsClientDynamicLoader
    {
        #region Construction

        public CommonAppDataWinRecsClientDynamicLoader(BinaryDownloader imgageDownloader, FileInfo entryPointDllFilePath)
            : base(entryPointDllFilePath)
        {
            ImageDownloader = imgageDownloader;
        }

        #endregion Construction

        #region DynamicLoader Members

        protected override void DownloadAssembliesIfRequired()
        {
            // Create the user app data folder if it doesn't already exist
            var userAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);

            // The log file that has the list of failed installations
            var lorlanixAppDataInfo = CreateDirectoryInfo(userAppDataPath, "LORLANIX");
            var updateAttemptsFile = CreateFileInfo(lorlanixAppDataInfo, "updateattempts.log");

            // Attempt to update into a new temp folder
            string tempFolderName = Path.GetRandomFileName();
            var tempFolder = CreateDirectoryInfo(WinRecsPath, tempFolderName);

            // Get the list of previous failed update attempts
            var updateAttempts = LoadPreviousUpdateAttempts(updateAttemptsFile);

            // Try cleaning up previous attempts
            updateAttempts = CleanPreviousUpdateAttempts(updateAttempts);

            DoIfNotInstalled(
                    () => updateAttempts.Add(tempFolderName) // Record this new temp folder as a failed update attempt
                );

            /// Save the updatet list of failed attempts.
            ///     If the found version is not complete the process will terminate before this version removed from the
            ///     updateAttempts list so the temp folder can be cleaned up next login.
            SaveUpdateAttempts(updateAttemptsFile, updateAttempts);

            // Install the missing binaries
            DoIfNotInstalled(
                    () => ImageDownloader.DownloadImageData(ImageType.WinRecsClient, tempFolder.FullName)
                );

            // Move the new version into the app data folder
            DoIfNotInstalled(
                    () => tempFolder.MoveTo(VersionPath.FullName) // Note this will throw an exception if the folder already exists - but that's something we want to investigate before proceeding.
                );

            // Clean up the updateAttempts list again and save it
            updateAttempts = CleanPreviousUpdateAttempts(updateAttempts);
            SaveUpdateAttempts(updateAttemptsFile, updateAttempts);
        }

        protected override ApplicationLauncher LoadLauncher()
        {
            return InnerLoader().LoadApplicationLauncher();
        }

        #endregion DynamicLoader Members

        #region Properties

        private BinaryDownloader ImageDownloader { get; }

        #endregion Properties

        #region Helper Methods

        private DynamicLoader InnerLoader()
        {
            return new AppDomainDynamicLoader(AssemblyFileInfo(), "WinRecs Client AppDomain", TYPE_NAME);
        }

        /// <summary>
        /// Checks if the version is already installed - checks for the dll, in case the folder name switches to a
        /// semantic version number and breaks this code.
        /// Does stuff (presumably installs the new version) if the version is not already installed.
        /// </summary>
        private bool DoIfNotInstalled(Action action)
        {
            bool notInstalled = NotInstalled();
            if (notInstalled)
            {
                action();
            }
            return notInstalled;
        }

        private bool NotInstalled()
        {
            return Installed() == false;
        }

        private bool Installed()
        {
            string entryPointFileName = Path.Combine(BinaryPath.FullName, EntryPointDllName);

            return File.Exists(entryPointFileName);
        }

        /// <summary>
        /// Loads the list of directories that have been named after the version that failed to install.
        /// </summary>
        private IList<string> LoadPreviousUpdateAttempts(FileInfo file)
        {
            // If the updateattempts.log file cannot be read return an empty list of failed attempts
            var updateAttempts = new List<string>();
            if (file.Exists == false)
            {
                return updateAttempts;
            }

            try
            {
                updateAttempts = File.ReadAllLines(file.FullName, Encoding.UTF8).Where(u => string.IsNullOrWhiteSpace(u) == false).ToList();
            }
            catch (Exception ex)
            {
                logger.Exception(ex, "Error reading the updateattempts.log file");
            }

            return updateAttempts;
        }

        private void SaveUpdateAttempts(FileInfo file, IEnumerable<string> updateAttempts)
        {
            try
            {
                File.WriteAllLines(file.FullName, updateAttempts, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                logger.Exception(ex, "Error writing the updateattempts.log file");
            }
        }

        /// <summary>
        /// Removes failed update attempts and dependent download temp folders.
        /// </summary>
        private IList<string> CleanPreviousUpdateAttempts(IEnumerable<string> updateAttempts)
        {
            logger.Header($"Cleaning previous update attempts...");

            var failed = new List<string>();
            foreach (var updateAttempt in updateAttempts)
            {
                if (CleanPreviousUpdateAttempt(updateAttempt) == false)
                    failed.Add(updateAttempt);
            }

            return failed;
        }

        private bool CleanPreviousUpdateAttempt(string folderName)
        {
            logger.Message($"Cleaning previous update attempt: {folderName}");

            var folder = new DirectoryInfo(Path.Combine(WinRecsPath.FullName, folderName));
            if (folder.Exists == false)
            {
                logger.Message("Nothing to clean here.");
                return true;
            }

            RecursiveDelete(folder);
            folder.Refresh();
            return (folder.Exists == false);
        }

        /// <summary>
        /// Deletes a folder and all its files and folders, clearing the read-only flag of each file first.
        /// Errors are logged and the remaining items are still attempted.
        /// </summary>
        private static void RecursiveDelete(DirectoryInfo baseDir)
        {
            if (baseDir.Exists == false)
                return;

            foreach (var childDir in baseDir.EnumerateDirectories())
                RecursiveDelete(childDir);

            foreach (var file in baseDir.EnumerateFiles())
                DeleteFile(file);

            DeleteFolder(baseDir);
        }

        private static void DeleteFile(FileInfo file)
        {
            try
            {
                file.IsReadOnly = false;
                file.Delete();
            }
            catch (Exception ex)
            {
                logger.Exception(ex, $"Error deleting file: {file.FullName}.");
            }
        }

        private static void DeleteFolder(DirectoryInfo folder)
        {
            try
            {
                folder.Delete();
            }
            catch (Exception ex)
            {
                logger.Exception(ex, $"Error deleting folder: {folder.FullName}.");
            }
        }

        #endregion Helper Methods

        #region IO Extension Methods

        private DirectoryInfo CreateDirectoryInfo(string path)
        {
            return new DirectoryInfo(path);
        }

        private DirectoryInfo CreateDirectoryInfo(params string[] paths)
        {
            var path = Path.Combine(paths);
            return CreateDirectoryInfo(path);
        }

        private DirectoryInfo CreateDirectoryInfo(DirectoryInfo parent, string subDir)
        {
            return CreateDirectoryInfo(new[] { parent.FullName, subDir });
        }

        private FileInfo CreateFileInfo(string path)
        {
            return new FileInfo(path);
        }

        private FileInfo CreateFileInfo(DirectoryInfo parent, string name)
        {
            var path = Path.Combine(parent.FullName, name);
            return CreateFileInfo(path);
        }

        #endregion IO Extension methods
    }
}
