/// <summary>
/// Holds an assembly-internal constant version string for the WinRecs interface.
/// </summary>
internal static class Global
{
	internal const string WinRecsVersion = "3.26.4.31";
}
