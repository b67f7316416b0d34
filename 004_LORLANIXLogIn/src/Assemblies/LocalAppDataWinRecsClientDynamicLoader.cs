/*
 * Loads the WinRecs client launcher for a per-user install. When the entry-point DLL is absent, it
 * first downloads the client image. It then loads the launcher type from the assembly by fixed DLL
 * and type names.
 */
using System.IO;

using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn.Assemblies;

public class LocalAppDataWinRecsClientDynamicLoader : WinRecsClientDynamicLoader
{
  public LocalAppDataWinRecsClientDynamicLoader(BinaryDownloader imageDownloader, FileInfo entryPointDllFilePath) : base(entryPointDllFilePath)
  {
    ImageDownloader = imageDownloader;
  }

  private BinaryDownloader ImageDownloader { get; }

  protected override void DownloadAssembliesIfRequired()
  {
    if(!File.Exists(Path.Combine(BinaryPath.FullName, EntryPointDllName)))
    {
      // The download goes into the parent of BinaryPath, while the existence check looks inside
      // BinaryPath itself.
      ImageDownloader.DownloadImageData(ImageType.WinRecsClient, BinaryPath.Parent!.FullName);
    }
  }

  protected override ApplicationLauncher LoadLauncher()
  {
    var assemblyLocation = AssemblyFileInfo();
    var dynamicLoader = new AssemblyDynamicLoader(assemblyLocation, DLL_NAME, TYPE_NAME);

    return dynamicLoader.LoadApplicationLauncher();
  }
}
