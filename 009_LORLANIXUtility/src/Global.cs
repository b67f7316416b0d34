/// <summary>
/// Holds one internal version string constant for use within this assembly.
/// </summary>
internal static class Global
    {
    internal const string WinRecsVersion = "3.26.4.31";
    }
