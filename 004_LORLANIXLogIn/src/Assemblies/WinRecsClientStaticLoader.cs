/*
 * Loads the WinRecs client from a fixed file location without any download. The AssemblyLoad entry
 * point it returns is built from that path plus fixed DLL and type names.
 */
using System.IO;

using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn.Assemblies
{
  public class WinRecsClientStaticLoader : StaticLoader
  {
    private FileInfo entryPointFile;
    protected const string DLL_NAME = "LORLANIX.WinRecs.dll";
    protected const string TYPE_NAME = "LORLANIX.WinRecs.cDynamicLoad";

    public WinRecsClientStaticLoader(FileInfo entryPointFilePath)
    {
      this.entryPointFile = entryPointFilePath;
    }

    protected override IDynamicLoad GetEntryPoint() => new AssemblyLoad(entryPointFile.FullName, DLL_NAME, TYPE_NAME);
  }
}
