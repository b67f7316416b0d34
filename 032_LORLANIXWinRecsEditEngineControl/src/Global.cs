/// <summary>
/// Version string that every assembly version attribute reads.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.22.5.83";
}
