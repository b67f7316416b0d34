/// <summary>
/// Holds one internal version string constant, readable anywhere in this assembly.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
