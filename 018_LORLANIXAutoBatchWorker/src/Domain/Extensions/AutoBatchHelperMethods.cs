/*
 * Extension helpers for the batch file workflow. They copy a source file into a per-batch staging
 * folder under common application data, move or copy processed files into a "Complete" subfolder,
 * copy the current log file there, sanitise text for file names and log an item's details. All
 * file work goes through the shared static Log. Most of these helpers catch and log their own
 * exceptions rather than throwing, so callers see failure only as a null return or as a file that
 * is not there.
 */
using LORLANIX.AutoBatchWorker.Domain.Enums;
using LORLANIX.Utils.Logging;
using System;
using System.IO;

namespace LORLANIX.AutoBatchWorker.Domain.Extensions
{
    public static class AutoBatchHelperMethods
    {
        /// <summary>
        /// The static field is named Log, which hides the Utils.Logging.Log class inside this type.
        /// That is why the initializer has to qualify the class name in full.
        /// </summary>
        static readonly ILogger Log = Utils.Logging.Log.GetLogger();

        internal static void CompleteFile(this FileInfo sourceFile, string completedFolder, bool copyFileOnly = false)
        {
            // A null FileInfo becomes a null path, and the exception it causes is caught and
            // logged in the string overload.
            CompleteFile(sourceFile?.FullName, completedFolder, copyFileOnly);
        }

        internal static void CompleteFile(this FileInfo sourceFile, DirectoryInfo completedFolder, bool copyFileOnly = false)
        {
            CompleteFile(sourceFile?.FullName, completedFolder?.FullName, copyFileOnly);
        }

        /// <summary>
        /// The destination is completedFolder plus the source's file name. For example,
        /// "C:\in\a.csv" with "C:\in\Complete" gives "C:\in\Complete\a.csv". The log line says
        /// "Moving" even when copyFileOnly is true. Any failure is only logged.
        /// </summary>
        private static void CompleteFile(string sourceFile, string completedFolder, bool copyFileOnly = false)
        {
            try
            {
                string FileName = Path.GetFileName(sourceFile);

                string destinationFile = Path.Combine(completedFolder, FileName);
                
                Log.Message($"Moving from \"{ sourceFile }\" to \"{destinationFile}\"");

                // The target folder is created on demand, so callers can pass the result of
                // GetCompleteFolder, which does not create it.
                Directory.CreateDirectory(completedFolder);

                // File.Move and File.Copy are called without overwrite, so a clash would throw.
                // Resetting the attributes first lets a read-only leftover be deleted.
                if (File.Exists(destinationFile))
                {
                    File.SetAttributes(destinationFile, FileAttributes.Normal);
                    File.Delete(destinationFile);
                }
                if (copyFileOnly)
                {
                    File.Copy(sourceFile, destinationFile);
                }
                else
                {
                    File.Move(sourceFile, destinationFile);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        internal static DirectoryInfo GetCompleteFolder(this DirectoryInfo parentFolder)
        {
            // Only builds the path and does not create the folder. For example, "D:\batch" becomes
            // "D:\batch\Complete". A null parent makes Path.Combine throw, and nothing here
            // catches it.
            var result = GetCompleteFolder(parentFolder?.FullName);
            return new DirectoryInfo(result);
        }

        private static string GetCompleteFolder(string parentFolder)
        {
            return Path.Combine(parentFolder, "Complete");
        }

        internal static void CopyLogToCompleteFolder(this DirectoryInfo completedFolder)
        {
            // The .FullName dereference sits outside the try, so a null folder throws
            // NullReferenceException to the caller.
            CopyLogToCompleteFolder(completedFolder.FullName);
        }

        private static void CopyLogToCompleteFolder(string completedFolder)
        {
            try
            {
                var logFile = new FileInfo(Log.FindFileName() ?? "");
                // If no log file is found, nothing happens, without any error.
                if (!logFile.Exists) { return; }
                Log.Split();
                // copyFileOnly keeps the log file where it is, and a copy goes into the completed
                // folder.
                CompleteFile(logFile, completedFolder, copyFileOnly: true);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars reports. That set is
        /// platform-dependent. On Windows, "a/b:c" becomes "a_b_c". A null input throws
        /// NullReferenceException.
        /// </summary>
        internal static string CleanStringForFileName(this string input, char substitutionChar = '_')
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            foreach (var ch in invalidChars)
            {
                input = input.Replace(ch, substitutionChar);
            }
            return input;
        }
        internal static FileInfo StageFile(this IAutoBatchItem item, FileInfo fileName)
        {
            // Returns null when the string overload reports a staging failure, so callers must
            // check for null before using the file.
            var file = StageFile(item, fileName?.FullName);
            if (file == null)
            {
                return null;
            }
            return new FileInfo(file);
        }

        /// <summary>
        /// Copies the file into the item's staging folder and leaves the source in place. It
        /// returns the staged path, or null after logging any failure. That includes a failure in
        /// GetStagingFolder, which rethrows to this catch.
        /// </summary>
        internal static string StageFile(this IAutoBatchItem item, string fileName)
        {
            try
            {
                Log.Message("Staging remote file: " + fileName);
                FileInfo file = new FileInfo(fileName);
                string stagingFolder = GetStagingFolder(item);
                string stagedFile = Path.Combine(stagingFolder, file.Name);
                // A read-only staged copy would make CopyTo fail even with overwrite set to true,
                // so the attributes are cleared and the file is deleted first.
                if (File.Exists(stagedFile))
                {
                    File.SetAttributes(stagedFile, FileAttributes.Normal);
                    File.Delete(stagedFile);
                }
                file.CopyTo(stagedFile, true);
                Log.Message("Staged batch file: " + stagedFile);
                return stagedFile;
            }
            catch (Exception e)
            {
               Log.Exception(e);
                return null;
            }
        }

        /// <summary>
        /// The staging path is the common application data folder plus
        /// LORLANIX\AutoBatch\staging\&lt;batch folder name&gt;. Batch folders with the same last
        /// segment share one staging folder.
        /// </summary>
        private static string GetStagingFolder(this IAutoBatchItem item)
        {
            try
            {
                Log.Message("Retreiving staging folder for " + item.UserDescription);
                DirectoryInfo batchFolder = new DirectoryInfo(item.BatchFolder);
                Environment.SpecialFolder commonApplicationData = Environment.SpecialFolder.CommonApplicationData;
                Environment.SpecialFolderOption create = Environment.SpecialFolderOption.Create;
                // SpecialFolderOption.Create makes the base folder if it is missing, and
                // CreateDirectory below makes the rest of the path.
                string folder = Environment.GetFolderPath(commonApplicationData, create);
                string stagingBasePath = Path.Combine(Path.Combine(Path.Combine(folder, @"LORLANIX\AutoBatch"), "staging"), batchFolder.Name);
                Directory.CreateDirectory(stagingBasePath);
                return stagingBasePath;
            }
            catch (Exception e)
            {
                // Log.Exception returns an exception, which is thrown here. StageFile catches it
                // and turns the failure into a null result.
                throw Log.Exception(e);
            }
        }

        /// <summary>
        /// Writes a banner line with the description, followed by the item's identifying fields. A
        /// null item throws NullReferenceException.
        /// </summary>
        internal static void LogAutoBatchItemDetails(this IAutoBatchItem item)
        {
            Log.Header($"=================================================================\n" +
                       $"Processing Auto Batch Item: {item.UserDescription}\n" +
                       $"=================================================================\n");
            Log.Message($"    ID: {item.RecordID};\n" +
                        $"    Type: {item.LayoutType};\n" +
                        $"    Layout: {item.LayoutID};\n" +
                        $"    BatchFolder: {item.BatchFolder}\n" +
                        $"    LastProcessDate: {item.LastProcessDate}");
        }
    }

}
