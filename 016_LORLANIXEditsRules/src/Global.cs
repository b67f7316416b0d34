using System.Windows.Forms;

/// <summary>
/// if you update any of these here, go inside Component Viewer and do a right-click 'Refresh Versions'
/// </summary>
internal static class Global
{
    /// <summary>
    /// A const is copied into code that uses it at build time, so those callers must be rebuilt
    /// after a change.
    /// </summary>
    internal const string WinRecsVersion = "3.26.4.31";
}
