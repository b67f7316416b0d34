using System.IO;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn.Assemblies
{
    public class AssemblyDynamicLoader : DynamicLoader
    {
        private readonly string dllName;
        private readonly string entryPointTypeName;

        public AssemblyDynamicLoader(FileInfo entryPointDllPath, string dllName, string entryPointTypeName) : base(entryPointDllPath)
        {
            this.dllName = dllName;
            this.entryPointTypeName = entryPointTypeName;
        }

        protected override ApplicationLauncher LoadLauncher()
        {
            return new ApplicationLauncher(new AssemblyLoad(BinaryPath.FullName, dllName, entryPointTypeName));
        }
    }
}
