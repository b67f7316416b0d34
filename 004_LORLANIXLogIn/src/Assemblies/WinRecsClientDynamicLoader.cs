/*
 * Shared base for the WinRecs client dynamic loaders. It holds the DLL and type names they load,
 * plus a factory that picks the common-data or per-user subclass from the root application folder.
 */
using System;
using System.IO;

using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn.Assemblies;

public abstract class WinRecsClientDynamicLoader : DynamicLoader
{
  protected const string DLL_NAME = "LORLANIX.WinRecs.dll";
  protected const string TYPE_NAME = "LORLANIX.WinRecs.cDynamicLoad";

  protected static readonly ILogger logger = Log.GetLogger();

  protected WinRecsClientDynamicLoader(FileInfo entryPointDllFilePath) : base(entryPointDllFilePath) { }

  public static DynamicLoader Create(Environment.SpecialFolder specialFolder, BinaryDownloader imageDownloader, FileInfo entryPointDllFilePath)
  {
    // Only CommonApplicationData selects the shared-install loader; every other folder falls back
    // to the per-user loader.
    if (specialFolder == Environment.SpecialFolder.CommonApplicationData)
      return new CommonAppDataWinRecsClientDynamicLoader(imageDownloader, entryPointDllFilePath);
    return new LocalAppDataWinRecsClientDynamicLoader(imageDownloader, entryPointDllFilePath);
  }
}
