/// <summary>
/// Holds the WinRecs version string as an internal compile-time constant.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
