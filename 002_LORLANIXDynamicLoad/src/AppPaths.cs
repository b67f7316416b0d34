/*
 * Builds the on-disk install locations for one version: a special-folder root, a fixed vendor
 * subfolder, a folder per version and its bin folder holding the named DLL. Each path builds on
 * the one before, so DllPath calls BinPath, which calls AppPath, which calls BasePath.
 */
using System;
using System.IO;

namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Responsible for providing paths/file info relevant to the runtime
    /// client directory (e.g., where the installer writes to)
    /// </summary>
    public class AppPaths
    {
        private readonly Environment.SpecialFolder rootAppFolder;
        private readonly string dllName;

        public AppPaths(Environment.SpecialFolder rootAppFolder, string dllName)
        {
            this.rootAppFolder = rootAppFolder;
            this.dllName = dllName;
        }

        public Environment.SpecialFolder RootAppFolder
        {
            get { return rootAppFolder; }
        }

        public string DllName
        {
            get { return dllName; }
        }

        public DirectoryInfo AssemblyDirectory
        {
            get { return AssemblyDirectoryInfo.Get(); }
        }

        public string BasePath
        {
            // SpecialFolderOption.Create makes the folder if it does not exist yet.
            get { return Environment.GetFolderPath(rootAppFolder, Environment.SpecialFolderOption.Create); }
        }

        public string AppPath
        {
            get { return Path.Combine(BasePath, "LORLANIX\\WinRecs3"); }
        }

        public string BinPath(Version v)
        {

            return Path.Combine(AppPath, v.ToString(3), "bin");
        }

        public string DllPath(Version v)
        {
            return Path.Combine(BinPath(v), DllName);
        }
    }
}
