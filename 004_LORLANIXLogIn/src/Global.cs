using System.Windows.Forms;

/// <summary>
/// These shared login constants are visible only inside this assembly.
/// </summary>
internal static class Global
{
  /// <summary>
  /// This is the version number the WinRecs client must match for security
  /// Synch this version with the database version number
  /// </summary>
  internal const string WinRecsVersion = "3.26.4.31";
}
