/// <summary>
/// Holds a single internal version string constant.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
