/*
 * Builds the loaders for the WinRecs client. The dynamic path reads the database version and turns
 * it into a DLL path under the root application folder through AppPaths. It then hands that path
 * to WinRecsClientDynamicLoader.Create, which picks the subclass by folder. The static path
 * ignores the version and points at a build output folder derived from the working directory.
 */
using System;
using System.IO;

using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn.Assemblies;

public sealed class WinRecsClientLoaderFactory : LoaderFactory
{
  private static readonly ILogger Log = Utils.Logging.Log.GetLogger();
    
  private const string DLL_NAME = "LORLANIX.WinRecs.dll";
  private readonly BinaryDownloader binaryDownloader;
  private readonly AppPaths paths;

  public WinRecsClientLoaderFactory(Environment.SpecialFolder rootAppFolder, BinaryDownloader binaryDownloader)
  {
    this.binaryDownloader = binaryDownloader;
    // AppPaths is fixed at construction, so the root folder cannot change for this factory.
    paths = new AppPaths(rootAppFolder, DLL_NAME);
  }

  protected override DynamicLoader CreateDynamicLoader()
  {
    Log.Header($"Using dynamic loader with base directory of {paths.RootAppFolder}");
    var entryPointDllPath = GetEntryPointDllPath();
    Log.Message($"Creating dynamic loader of type '{typeof(WinRecsClientDynamicLoader)}' using file '{entryPointDllPath.FullName}'");
    return WinRecsClientDynamicLoader.Create(paths.RootAppFolder, binaryDownloader, entryPointDllPath);
  }

  private FileInfo GetEntryPointDllPath()
  {
    // The version is queried through a new DatabaseVersionGetter on each call, so each dynamic
    // loader uses the version read at that moment rather than a cached one.
    var databaseVersion = GetDatabaseVersion();
    return new FileInfo(paths.DllPath(databaseVersion));
  }

  private static Version GetDatabaseVersion() => new DatabaseVersionGetter().GetDatabaseVersion();

  public override StaticLoader CreateStaticLoader()
  {
    Log.Message($"Creating static loader of type '{typeof(WinRecsClientStaticLoader)}'");
    
    string currentDirectory = Directory.GetCurrentDirectory();

    Log.Message("Starting at Directory " + currentDirectory);
    // Keeps the text before the first "LORLANIX.LogIn.Bootstrap" and appends the Debug output
    // folder. For example, "C:\src\LORLANIX.LogIn.Bootstrap\bin" becomes
    // "C:\src\LORLANIX.WinRecs\LORLANIX.WinRecs\bin\Debug\net8.0-windows". Without the marker, the
    // whole directory is kept.
    return new WinRecsClientStaticLoader(new FileInfo(currentDirectory.Split(new[] { "LORLANIX.LogIn.Bootstrap" }, StringSplitOptions.None)[0] + @"LORLANIX.WinRecs\LORLANIX.WinRecs\bin\Debug\" + "net8.0-windows"));
  }
}
