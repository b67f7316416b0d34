/*
 * Sets the assembly GUID and version attributes; all three version attributes read WinRecsVersion,
 * so one edit changes them together.
 */
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: Guid("b0a1e289-7501-492c-9223-2c6e13cf6514")]
[assembly: AssemblyVersion(Global.WinRecsVersion)]
[assembly: AssemblyFileVersion(Global.WinRecsVersion)]
[assembly: AssemblyInformationalVersion(Global.WinRecsVersion)]

internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
