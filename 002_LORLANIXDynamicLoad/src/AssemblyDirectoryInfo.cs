/*
 * Returns the folder of the assembly this code is compiled into, taken from its Location.
 */
using System.IO;
using System.Reflection;

namespace LORLANIX.DynamicLoad
{
    public static class AssemblyDirectoryInfo
    {
        public static DirectoryInfo Get()
        {
            return new FileInfo(Assembly.GetExecutingAssembly().Location).Directory;
        }
    }
}
