/*
 * Wraps a launcher around an assembly to load from a folder, passing on the folder from the base
 * loader plus the file name and entry type.
 */
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.Assembly;

public class AssemblyDynamicLoader : DynamicLoader
{
    private string _dllName;
    private string _entryPointTypeName;

    public AssemblyDynamicLoader(FileInfo entryPointDllPath, string dllName, string entryPointTypeName) : base(entryPointDllPath)
    {
        _dllName = dllName;
        _entryPointTypeName = entryPointTypeName;
    }

    /// <summary>
    /// BinaryPath is the folder passed to the constructor, and AssemblyLoad joins _dllName onto its
    /// full path.
    /// </summary>
    protected override ApplicationLauncher LoadLauncher()
    {
        return new ApplicationLauncher(new AssemblyLoad(BinaryPath.FullName, _dllName, _entryPointTypeName));
    }
}
