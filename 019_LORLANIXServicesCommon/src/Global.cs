/// <summary>
/// Holds the build version string as a constant shared inside this assembly.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.3.8";
}
