/*
 * Common base for the WinRecs client loaders. It shares a logger and the DLL and entry type names,
 * and offers a factory that picks the concrete loader from a special folder.
 */
using System;
using System.IO;

using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn
{
    public abstract class WinRecsClientDynamicLoader : DynamicLoader
    {
        #region Fields

        protected static readonly ILogger logger = Log.GetLogger();

        protected const string DLL_NAME = "LORLANIX.WinRecs.dll";
        protected const string TYPE_NAME = "LORLANIX.WinRecs.cDynamicLoad";

        #endregion Fields

        #region Factory Methods

        public static DynamicLoader Create(Environment.SpecialFolder specialFolder, BinaryDownloader imgageDownloader, FileInfo entryPointDllFilePath)
        {
            // CommonApplicationData gives the shared-data variant; every other special folder
            // value falls through to the local-data loader.
            if (specialFolder == Environment.SpecialFolder.CommonApplicationData)
                return new CommonAppDataWinRecsClientDynamicLoader(imgageDownloader, entryPointDllFilePath);

            return new LocalAppDataWinRecsClientDynamicLoader(imgageDownloader, entryPointDllFilePath);
        }

        #endregion Factory Methods

        #region Construction

        /// <summary>
        /// Protected, so instances come only from the subclasses.
        /// </summary>
        protected WinRecsClientDynamicLoader(FileInfo entryPointDllFilePath)
            : base(entryPointDllFilePath)
        { }

        #endregion Construction
    }
}
