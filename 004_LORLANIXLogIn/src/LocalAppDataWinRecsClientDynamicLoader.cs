/*
 * Loader for the WinRecs client whose binaries live under the local application data folder.
 * Before launching, it looks for the entry-point DLL inside BinaryPath and asks the downloader for
 * the client image only when that file is missing. Launching then goes through a fresh
 * application-domain loader built from the base class's assembly file and the shared entry type
 * name.
 */
using System;
using System.IO;

using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn
{
    public class LocalAppDataWinRecsClientDynamicLoader : WinRecsClientDynamicLoader
    {
        #region Construction

        public LocalAppDataWinRecsClientDynamicLoader(BinaryDownloader imgageDownloader, FileInfo entryPointDllFilePath)
            : base(entryPointDllFilePath)
        {
            ImageDownloader = imgageDownloader;
        }

        #endregion Construction

        #region DynamicLoader Members
        protected override void DownloadAssembliesIfRequired()
        {
            // An installed version is reused as is, and nothing is downloaded.
            if (CheckEntryPointDllExists() == false)
                DownloadBinaries();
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

        private bool CheckEntryPointDllExists()
        {
            string entryPointFileName = Path.Combine(BinaryPath.FullName, EntryPointDllName);

            return File.Exists(entryPointFileName);
        }

        /// <summary>
        /// The image goes into the folder one level above BinaryPath, not into BinaryPath itself.
        /// </summary>
        private void DownloadBinaries()
        {
            ImageDownloader.DownloadImageData(ImageType.WinRecsClient, BinaryPath.Parent.FullName);
        }

        #endregion Helper Methods
    }
}
