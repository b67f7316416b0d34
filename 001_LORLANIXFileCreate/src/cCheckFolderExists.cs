/*
 * Reports whether a folder path names an existing directory, as a thin wrapper over
 * Directory.Exists.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    internal static class cCheckFolderExists
    {
        #region Public Methods

        public static bool Execute(string folder)
        {
            return Directory.Exists(folder);
        }

        #endregion
    }
}
