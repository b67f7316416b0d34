/// <summary>
/// Holds the product version string as one internal constant.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}
