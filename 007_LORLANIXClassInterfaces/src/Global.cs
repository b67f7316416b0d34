/// <summary>
/// Holds one internal version string, visible only inside this assembly.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
