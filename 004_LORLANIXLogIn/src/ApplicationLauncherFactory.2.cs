/*
 * Builds an application launcher by giving a new downloader to a loader factory for the chosen
 * root folder, creating a loader from that factory and asking the loader for the launcher.
 */
using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn {
    internal class ApplicationLauncherFactory {
        public ApplicationLauncher Create(System.Environment.SpecialFolder rootAppFolder)
        {
            return CreateLoaderFactory(rootAppFolder)
                .CreateLoader()
                .LoadApplicationLauncher();
        }

        private static LoaderFactory CreateLoaderFactory(System.Environment.SpecialFolder rootAppFolder)
        {
            BinaryDownloader downloader = new BinaryDownloader();
            return new WinRecsClientLoaderFactory(rootAppFolder, downloader);
        }
    }
}
