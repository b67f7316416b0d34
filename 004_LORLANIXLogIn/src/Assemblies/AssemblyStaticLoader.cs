using System.IO;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn.Assemblies
{
    public class AssemblyStaticLoader : StaticLoader
    {
        private readonly FileInfo entryPointDllPath;
        private readonly string dllName;
        private readonly string entryPointTypeName;

        public AssemblyStaticLoader(FileInfo entryPointDllPath, string dllName, string entryPointTypeName)
        {
            this.entryPointDllPath = entryPointDllPath;
            this.dllName = dllName;
            this.entryPointTypeName = entryPointTypeName;
        }

        protected override IDynamicLoad GetEntryPoint()
        {
            return new AssemblyLoad(entryPointDllPath.FullName, dllName, entryPointTypeName);
        }
    }
}
