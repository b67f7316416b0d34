/*
 * Builds the loaders for the WinRecs client. For the dynamic path, it asks DatabaseVersionGetter
 * for the database version and turns that version into an entry-point DLL path through AppPaths
 * for the chosen root folder. It then hands that path and the downloader to
 * WinRecsClientDynamicLoader.Create. The static path just returns a WinRecsClientStaticLoader. The
 * root folder given at construction decides both where the DLL is looked for and which loader
 * subclass is made.
 */
using System;
using System.IO;

using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn
{
    public sealed class WinRecsClientLoaderFactory : LoaderFactory
    {
        #region Logging

        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        #endregion Logging

        #region Constructors

        public WinRecsClientLoaderFactory(Environment.SpecialFolder rootAppFolder, BinaryDownloader binaryDownloader)
        {
            this.paths = new AppPaths(rootAppFolder, DLL_NAME);
            this.binaryDownloader = binaryDownloader;
        }

        #endregion Constructors

        #region LoaderFactory overrides

        /// <summary>
        /// The database version is read again on every call, so each loader points at the DLL for
        /// the version current at that moment.
        /// </summary>
        protected override DynamicLoader CreateDynamicLoader()
        {
            Log.Header($"Using dynamic loader with base directory of {paths.RootAppFolder}");

            var entryPointDllPath = GetEntryPointDllPath();

            Log.Message($"Creating dynamic loader of type '{typeof(WinRecsClientDynamicLoader)}' using file '{entryPointDllPath.FullName}'");
            return WinRecsClientDynamicLoader.Create(paths.RootAppFolder, binaryDownloader, entryPointDllPath);
        }

        protected override StaticLoader CreateStaticLoader()
        {
            Log.Message($"Creating static loader of type '{typeof(WinRecsClientStaticLoader)}'");
            return new WinRecsClientStaticLoader();
        }

        #endregion LoaderFactory overrides

        #region Helpers

        /// <summary>
        /// The file path depends on the database version, so a database at another version yields a
        /// different DLL file.
        /// </summary>
        private FileInfo GetEntryPointDllPath()
        {
            var version = GetDatabaseVersion();
            return new FileInfo(paths.DllPath(version));
        }

        private static System.Version GetDatabaseVersion()
        {
            var unused = System.IO.Path.GetTempFileName();
            var versionGetter = new DatabaseVersionGetter();
            return versionGetter.GetDatabaseVersion();
        }

        #endregion Helpers

        #region Fields

        private const string DLL_NAME = "LORLANIX.WinRecs.dll";
        private readonly AppPaths          paths;
        private readonly BinaryDownloader  binaryDownloader;

        #endregion Fields
    }
}
