/// <summary>Assembly wide constants.</summary>
internal static class Global
{
    /// <summary>
    /// Assembly wide version string held as a compile time constant.
    /// </summary>
    internal const string WinRecsVersion = "3.26.4.31";
}
