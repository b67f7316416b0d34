/// <summary>
/// Holds the database patch version as a single compile-time string constant.
/// </summary>
internal static class Global
{
    #region Database Patch Version

    internal const string WinRecsVersion = "3.24.2.69";

    #endregion
}
