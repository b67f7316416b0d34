/// <summary>
/// Holds the WinRecs version number as a constant string in dotted four-part form.
/// </summary>
internal static class Global
{
    internal const string WinRecsVersion = "3.23.1.16";
}
