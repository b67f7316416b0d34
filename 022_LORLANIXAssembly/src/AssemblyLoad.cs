/*
 * Runs a type from a file on disk. It builds the file path, loads the assembly, creates an
 * instance of the named type and calls its public Run method. Any exception is caught and reported
 * as eUnloadState.Error instead of being thrown.
 */
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.Assembly;

public class AssemblyLoad : IDynamicLoad
{
    private string _entryPointDllPath;
    private string _dllName;
    private string _assemblyType;

    public AssemblyLoad(string EntryPointDllPath, string DLLName, string AssemblyType)
    {
        _entryPointDllPath = EntryPointDllPath;
        _dllName = DLLName;
        _assemblyType = AssemblyType;
    }

    public eUnloadState Run(params object[] args)
    {
        try
        {
            var _path = $@"{_entryPointDllPath}{Path.DirectorySeparatorChar}{_dllName}";
            // GetType returns null when the name is not found in the assembly, which leads to the
            // throw below and so to Error.
            var entryPoint = System.Reflection.Assembly.LoadFrom(_path).GetType(_assemblyType);
            if (entryPoint == null) throw new Exception($"Failed to Load the Entry Point for this ");
            // This needs a public parameterless constructor, and a failure here ends in Error.
            var instance = Activator.CreateInstance(entryPoint);
            var method = entryPoint.GetMethod("Run");
            // The whole args array is wrapped as one argument, so Run must take a single object[]
            // parameter. If there is no Run method, nothing is called and None is still returned.
            _ = method?.Invoke(instance, new object[] { args });
            return eUnloadState.None;
        }
        catch
        {
            return eUnloadState.Error;
        }
    }
}
