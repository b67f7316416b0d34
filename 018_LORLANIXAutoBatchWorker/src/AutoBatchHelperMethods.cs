/*
 * Moves or copies processed files into a "Complete" subfolder, copies the current log file there,
 * makes strings usable as file names, stages a file into a per-item folder under the common
 * application data folder, and logs an item's settings. Each FileInfo or DirectoryInfo overload
 * passes its FullName to the string overload, which does the work. CompleteFile and
 * CopyLogToCompleteFolder log any exception and carry on, StageFile returns null on failure, and
 * GetStagingFolder logs and rethrows. StageFile gets its target folder from GetStagingFolder, and
 * CopyLogToCompleteFolder reuses CompleteFile in copy-only mode.
 */
using LORLANIX.Utils.Logging;
using System;
using System.IO;

namespace LORLANIX.AutoBatchWorker
{
  public static class AutoBatchHelperMethods
  {
    private static readonly ILogger Log = Utils.Logging.Log.GetLogger();

    /// <summary>
    /// A null FileInfo passes a null name, and the string overload then fails inside its try, so
    /// the failure is only logged.
    /// </summary>
    public static void CompleteFile(this FileInfo sourceFile, string completedFolder, bool copyFileOnly = false)
    {
      CompleteFile(sourceFile?.FullName, completedFolder, copyFileOnly);
    }

    public static void CompleteFile(this FileInfo sourceFile, DirectoryInfo completedFolder, bool copyFileOnly = false)
    {
      CompleteFile(sourceFile?.FullName, completedFolder?.FullName, copyFileOnly);
    }

    public static void CompleteFile(string sourceFile, string completedFolder, bool copyFileOnly = false)
    {
      try
      {
        // The destination keeps the source's file name, so "C:\in\a.txt" with folder
        // "C:\in\Complete" gives "C:\in\Complete\a.txt".
        var destinationFile = Path.Combine(completedFolder, Path.GetFileName(sourceFile));
        Log.Message($"Moving from \"{sourceFile}\" to \"{destinationFile}\"");

        // CreateDirectory does nothing if the folder already exists, so this is safe to call on
        // every file.
        Directory.CreateDirectory(completedFolder);

        // File.Copy and File.Move without overwrite throw if the destination exists, so an earlier
        // copy is removed first.
        if (File.Exists(destinationFile))
        {
          // Clearing attributes such as read-only lets the delete succeed.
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
      catch (Exception exception)
      {
        // The exception is not passed on, so a caller cannot tell that the file stayed where it
        // was.
        Log.Exception(exception);
      }
    }

    /// <summary>
    /// Only builds the path object; the folder is created later by CompleteFile.
    /// </summary>
    public static DirectoryInfo GetCompleteFolder(this DirectoryInfo parentFolder)
    {
      return new DirectoryInfo(GetCompleteFolder(parentFolder?.FullName));
    }

    public static string GetCompleteFolder(string parentFolder)
    {
      // "C:\batch" becomes "C:\batch\Complete"; a null parent makes Path.Combine throw.
      return Path.Combine(parentFolder, "Complete");
    }

    public static void CopyLogToCompleteFolder(this DirectoryInfo completedFolder)
    {
      // There is no null check here, so a null folder throws before the guarded string overload is
      // reached.
      CopyLogToCompleteFolder(completedFolder.FullName);
    }

    public static void CopyLogToCompleteFolder(string completedFolder)
    {
      try
      {
        // Nothing is copied when the logger reports no file name or the file no longer exists.
        var logFile = new FileInfo(Log.FindFileName() ?? "");
        if (!logFile.Exists)
        {
          return;
        }

        // The log is split before copying so that later messages go to a new file.
        // Log.Split(); -- ILogger has no Split: the log file is copied as it stands
        CompleteFile(logFile, completedFolder, true);
      }
      catch (Exception exception)
      {
        Log.Exception(exception);
      }
    }

    /// <summary>
    /// Every character that the platform forbids in file names is replaced, so on Windows "a/b:c"
    /// becomes "a_b_c".
    /// </summary>
    public static string CleanStringForFileName(this string input, char substitutionChar = '_')
    {
      foreach (var invalidFileNameChar in Path.GetInvalidFileNameChars())
      {
        input = input.Replace(invalidFileNameChar, substitutionChar);
      }
      return input;
    }

    public static FileInfo StageFile(this IAutoBatchItem item, FileInfo fileName)
    {
      // A failed staging comes back as null and is passed on as a null FileInfo rather than
      // thrown.
      var stagedFileName = StageFile(item, fileName?.FullName);
      return stagedFileName == null ? null : new FileInfo(stagedFileName);
    }

    public static string StageFile(this IAutoBatchItem item, string fileName)
    {
      try
      {
        Log.Message("Staging remote file: " + fileName);

        var originalFile = new FileInfo(fileName);
        // A failure in GetStagingFolder is rethrown there and caught below, so this method still
        // returns null.
        var stagedFileName = Path.Combine(item.GetStagingFolder(), originalFile.Name);

        if (File.Exists(stagedFileName))
        {
          // As in CompleteFile, read-only attributes are cleared so that the old staged copy can
          // be replaced.
          File.SetAttributes(stagedFileName, FileAttributes.Normal);
          File.Delete(stagedFileName);
        }

        originalFile.CopyTo(stagedFileName, true);

        Log.Message("Staged batch file: " + stagedFileName);
        return stagedFileName;
      }
      catch (Exception exception)
      {
        Log.Exception(exception);
        // Callers must check for null, because every failure ends here.
        return null;
      }
    }

    public static string GetStagingFolder(this IAutoBatchItem item)
    {
      try
      {
        Log.Message("Retreiving staging folder for " + item.UserDescription);

        // Only the last segment of BatchFolder is used, so "D:\Imports\Lab" stages into
        // "...\LORLANIX\AutoBatch\staging\Lab", and items whose folders end in the same name share
        // one staging folder.
        var directoryInfo = new DirectoryInfo(item.BatchFolder);
        var folderName = Path.Combine(
          Path.Combine(
            Path.Combine(
              Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData,
                Environment.SpecialFolderOption.Create),
              @"LORLANIX\AutoBatch"), "staging"), directoryInfo.Name);

        // The folder is created on every call, so callers always get a path that exists.
        Directory.CreateDirectory(folderName);
        return folderName;
      }
      catch (Exception exception)
      {
        // Unlike the other helpers, this passes on whatever Log.Exception returns, and StageFile
        // then turns it into a null result.
        throw Log.Exception(exception);
      }
    }

    public static void LogAutoBatchItemDetails(this IAutoBatchItem item)
    {
      // The header and the detail lines make each item's processing easy to find in the shared
      // log.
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
