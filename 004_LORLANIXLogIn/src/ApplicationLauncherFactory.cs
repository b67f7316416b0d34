/*
 * Builds an ApplicationLauncher for a given special folder. It wires a BinaryDownloader into a
 * WinRecsClientLoaderFactory, asks that factory for a Loader, and lets the loader load the
 * launcher.
 */
using System;
using LORLANIX.DynamicLoad;
using LORLANIX.LogIn.Assemblies;

namespace LORLANIX.LogIn
{
    internal class ApplicationLauncherFactory
    {
        public ApplicationLauncher Create(Environment.SpecialFolder rootAppFolder)
        {
            LoaderFactory loaderFactory = CreateLoaderFactory(rootAppFolder);
            Loader loader = loaderFactory.CreateLoader();
            ApplicationLauncher applicationLauncher = loader.LoadApplicationLauncher();
            return applicationLauncher;
        }

        private static LoaderFactory CreateLoaderFactory(Environment.SpecialFolder rootAppFolder)
        {
            var binaryDownloader = new BinaryDownloader();
            // The downloader and root folder are handed to the loader factory, which is the only
            // place either is used in this class.
            var loaderFactory = new WinRecsClientLoaderFactory(rootAppFolder, binaryDownloader);
            return loaderFactory;
        }
    }
}
