/*
 * Wraps folder and file checks so that each returns a flag or an empty string instead of throwing.
 * Every file system call sits in a catch-all that maps errors to false or "". The permission check
 * builds on the existence helpers by writing and then deleting a probe file.
 */
using System.IO;

namespace LORLANIX.Common
{
    public static class cFileMethods
    {

        public static bool CheckFolderExists(string folder)
        {
            // A blank or whitespace-only path counts as missing without touching the file system.
            if (folder.Trim().Length == 0) return false;

            try { return Directory.Exists(folder); }
            catch { }
            return false;
        }

        public static bool CreateFolder(string folder)
        {
            // Returns false when the folder already exists, so false alone does not mean the
            // folder is absent.
            if (folder.Trim().Length == 0 || CheckFolderExists(folder)) return false;

            try
            {
                Directory.CreateDirectory(folder);
                return true;
            }
            catch { }
            return false;
        }

        public static string GetFolderFullPath(string folder)
        {
            if (!CheckFolderExists(folder)) return "";
            try { return Path.GetFullPath(folder); }
            catch { }
            return "";
        }

        public static bool CheckFolderPermission(string folder)
        {
            if (!CheckFolderExists(folder)) return false;
            // The probe name is joined with a backslash, and FileMode.Create overwrites any file
            // of that name.
            string testFile = $"{folder}\\testAccess.txt";

            try
            {
                using (FileStream fs = new FileStream(testFile, FileMode.Create, FileAccess.Write))
                {
                    fs.WriteByte((byte)'M');
                }

                // True only when the one-byte probe was written and then deleted.
                if (CheckFileExists(testFile)) return DeleteFile(testFile);
            }
            catch { }
            return false;
        }

        public static bool CheckFileExists(string fullPath)
        {
            try { return File.Exists(fullPath); }
            catch { }
            return false;
        }

        public static bool DeleteFile(string fullPath)
        {
            // A file that is already absent counts as deleted.
            if (!CheckFileExists(fullPath)) return true;

            try
            {
                File.Delete(fullPath);
                return true;
            }
            catch { }
            return false;
        }
    }
}
