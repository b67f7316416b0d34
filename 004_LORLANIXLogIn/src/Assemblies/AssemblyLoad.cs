using LORLANIX.DynamicLoad.Interfaces;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LORLANIX.LogIn.Assemblies
{
    public class AssemblyLoad : IDynamicLoad
    {
        private string EntryPointDllPath;
        private string DLLName;
        private string AssemblyType;
        public AssemblyLoad(string EntryPointDllPath, string DLLName, string AssemblyType)
        {
            this.EntryPointDllPath = EntryPointDllPath;
            this.DLLName = DLLName;
            this.AssemblyType = AssemblyType;
        }


        public eUnloadState Run(params object[] args)
        {
            string path = EntryPointDllPath + Path.DirectorySeparatorChar + DLLName;

            if (DLLName == "LORLANIX.WinRecs.dll")
            {
                // Update takes place mostly in WinRecs itself. So preload dlls:
                foreach (string s in Directory
                    .GetFiles(EntryPointDllPath)
                    .Where(filename => filename.EndsWith(".dll")))
                {
                    Assembly.LoadFrom(s);
                }
            }

            //mainDLL corresponds to the DLL file that has the startup file 
            Type assemblyObject = Assembly.LoadFrom(path).GetType(AssemblyType);
            if (assemblyObject == null)
                throw new Exception("Failed to Load the Entry Point for this ");

            var instance = Activator.CreateInstance(assemblyObject);
            var method = assemblyObject.GetMethod("Run") ?? throw new Exception("Run Method not Found for DLL " + DLLName);

            method.Invoke(instance, new object[] { args });

            return eUnloadState.None;
        }
    }
}
