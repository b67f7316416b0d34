using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn.Assemblies
{
    public class CommonAppDataWinRecsClientDynamicLoader : WinRecsClientDynamicLoader
    {
        private BinaryDownloader ImageDownloader { get; }

        public CommonAppDataWinRecsClientDynamicLoader(
            BinaryDownloader imageDownloader,
            FileInfo entryPointDllFilePath
            ) : base(entryPointDllFilePath)
        {
            ImageDownloader = imageDownloader;
        }

        protected override void DownloadAssembliesIfRequired()
        {
            var commonAppDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var medAppDataFolder = CreateDirectoryInfo(commonAppDataFolderPath, "LORLANIX");
            var updateAttemptsFile = CreateFileInfo(medAppDataFolder, "updateattempts.log");

            // These variables need to be declared in this scope to be accessed by the DoIfNotInstalled calls
            // Also, the variables that are part of logic (tempFolderName and tempFolder) 
            // can't be declared inside the if block.
            // It has something to with the calling order of DoIfNotInstalled over
            // different blocks that can or not be executed.
            var tempFolderName = Path.GetRandomFileName();
            var tempFolder = CreateDirectoryInfo(WinRecsPath, tempFolderName);
            var updateAttempts = LoadPreviousUpdateAttempts(updateAttemptsFile);
            updateAttempts = CleanPreviousUpdateAttempts(updateAttempts);
            DoIfNotInstalled(() =>
            {
                updateAttempts.Add(tempFolderName);
            });
            SaveUpdateAttempts(updateAttemptsFile, updateAttempts);

            DoIfNotInstalled(() =>
            {
                ImageDownloader.DownloadImageData((string)ImageType.WinRecsClient, tempFolder.FullName);
            });
            DoIfNotInstalled(() =>
            {
                tempFolder.MoveTo(VersionPath.FullName);
            });
            updateAttempts = CleanPreviousUpdateAttempts(updateAttempts);
            SaveUpdateAttempts(updateAttemptsFile, updateAttempts);
        }

        protected override ApplicationLauncher LoadLauncher()
        {
            return InnerLoader().LoadApplicationLauncher();
        }

        private DynamicLoader InnerLoader()
        {
            return new AssemblyDynamicLoader(AssemblyFileInfo(), DLL_NAME, TYPE_NAME);
        }

        private bool DoIfNotInstalled(Action action)
        {
            var mustInstall = NotInstalled();

            if (mustInstall)
            {
                action();
            }

            return mustInstall;
        }

        private bool NotInstalled()
        {
            return !Installed();
        }

        private bool Installed()
        {
            return File.Exists(Path.Combine(BinaryPath.FullName, EntryPointDllName));
        }

        private IList<string> LoadPreviousUpdateAttempts(FileInfo file)
        {
            List<string> updateAttempts = new();
            if (!file.Exists) return updateAttempts;
            try
            {
                updateAttempts = File.ReadAllLines(file.FullName, Encoding.UTF8)
                    .Where(line => !String.IsNullOrWhiteSpace(line)).ToList();
            }
            catch (Exception e)
            {
                logger.Exception(e, "Error reading the updateattempts.log file");
            }

            return updateAttempts;
        }

        private void SaveUpdateAttempts(FileInfo file, IEnumerable<string> updateAttempts)
        {
            try
            {
                File.WriteAllLines(file.FullName, updateAttempts, Encoding.UTF8);
            }
            catch (Exception e)
            {
                logger.Exception(e, "Error writing the updateattempts.log file");
            }
        }

        private IList<string> CleanPreviousUpdateAttempts(IEnumerable<string> updateAttempts)
        {
            logger.Header("Cleaning previous update attempts...");
            List<string> updateAttemptsLeft = new();
            foreach (var folderName in updateAttempts)
            {
                if (!CleanPreviousUpdateAttempt(folderName))
                {
                    updateAttemptsLeft.Add(folderName);
                }
            }

            return updateAttemptsLeft;
        }

        private bool CleanPreviousUpdateAttempt(string folderName)
        {
            logger.Message("Cleaning previous update attempt: " + folderName);
            var tempFolderInfo = new DirectoryInfo(Path.Combine(WinRecsPath.FullName, folderName));
            if (!tempFolderInfo.Exists)
            {
                logger.Message("Nothing to clean here.");
            }
            else
            {
                RecursiveDelete(tempFolderInfo);
            }

            return !tempFolderInfo.Exists;
        }

        private static void RecursiveDelete(DirectoryInfo baseDir)
        {
            if (!baseDir.Exists)
                return;

            foreach (var dir in baseDir.EnumerateDirectories())
            {
                RecursiveDelete(dir);
            }

            foreach (var file in baseDir.EnumerateFiles())
            {
                DeleteFile(file);
            }

            DeleteFolder(baseDir);
        }

        private static void DeleteFile(FileInfo file)
        {
            try
            {
                file.IsReadOnly = false;
                file.Delete();
            }
            catch (Exception e)
            {
                logger.Exception(e, "Error deleting file: " + file.FullName + ".");
            }
        }
        private static void DeleteFolder(DirectoryInfo folder)
        {
            try
            {
                folder.Delete();
            }
            catch (Exception e)
            {
                logger.Exception(e, "Error deleting folder: " + folder.FullName + ".");
            }
        }

        private DirectoryInfo CreateDirectoryInfo(string path)
        {
            return new DirectoryInfo(path);
        }

        private DirectoryInfo CreateDirectoryInfo(params string[] paths)
        {
            string path = Path.Combine(paths);
            return CreateDirectoryInfo(path);
        }

        private DirectoryInfo CreateDirectoryInfo(DirectoryInfo parent, string subDir)
        {
            return CreateDirectoryInfo(parent.FullName, subDir);
        }

        private FileInfo CreateFileInfo(string path)
        {
            return new FileInfo(path);
        }

        private FileInfo CreateFileInfo(DirectoryInfo parent, string name)
        {
            string path = Path.Combine(parent.FullName, name);
            return CreateFileInfo(path);
        }
    }
}
