using System;
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    internal static class cCheckFolderPermission
    {
        /// <summary>
        /// This method checks to see if the folder has WRITE permission for the application.
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static bool Execute(IFile file, string folder)
        {
            // An empty path or a missing folder fails without a write attempt.
            if (folder.Length == 0 || !Directory.Exists(folder))
                return false;

            // Write access is tested by actually creating a file. An existing testAccess.txt is
            // overwritten and then removed.
            string filename = folder + "\\testAccess.txt";
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    fs.WriteByte(0x4D);


                // There is a possibility the that folder only has
                // the permission to write and delete.  If the .txt
                // file is still there, remove it.
                if (File.Exists(filename))
                    File.Delete(filename);

                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
    }
}
