/*
 * Base for loaders that start from an entry-point DLL file. The constructor finds the bin, version
 * and root folders by walking up the parent folders. LoadApplicationLauncher then runs three steps
 * in fixed order: an optional download hook, reading the assembly name from the file, then the
 * subclass's LoadLauncher.
 */
using System.IO;
using System.Reflection;

namespace LORLANIX.DynamicLoad
{
    public abstract class DynamicLoader: Loader
    {
        private FileInfo assemblyFileInfo;

        protected abstract ApplicationLauncher LoadLauncher();

        public DynamicLoader(FileInfo entryPointFilePath)
        {
            assemblyFileInfo = entryPointFilePath;
            BinaryPath = entryPointFilePath.Directory;
            // Expects the layout root\version\bin\file; a file too close to the drive root gives a
            // null parent here, and the next line throws.
            VersionPath = BinaryPath.Parent;
            WinRecsPath = VersionPath.Parent;
            EntryPointDllName = entryPointFilePath.Name;
        }

        protected DirectoryInfo WinRecsPath { get; private set; }
        protected DirectoryInfo VersionPath { get; private set; }
        public DirectoryInfo BinaryPath { get; private set; }
        protected string EntryPointDllName { get; set; }
        protected AssemblyName AssemblyName { get; set; }

        public sealed override ApplicationLauncher LoadApplicationLauncher()
        {
            // The download comes first so the file exists when its name is read, and AssemblyName
            // is set before LoadLauncher so subclasses can use it.
            DownloadAssembliesIfRequired();
            LoadAssemblyInfo();
            return LoadLauncher();
        }

        protected virtual void DownloadAssembliesIfRequired()
        {
        }

        protected FileInfo AssemblyFileInfo()
        {
            return assemblyFileInfo;
        }

        private void LoadAssemblyInfo()
        {
            var fileInfo = AssemblyFileInfo();
            // GetAssemblyName reads the manifest without loading the assembly; a missing file or a
            // non-assembly throws.
            AssemblyName = AssemblyName.GetAssemblyName(fileInfo.FullName);
        }
    }
}
