/*
 * Shows a folder browser and returns the selected path, or an empty string if the user does not
 * press OK.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cShowFolderDialog
{
    public static string Execute(ICoreController coreController)
    {
        FolderBrowserDialog fileDialog = new FolderBrowserDialog();

        if (fileDialog.ShowDialog() == DialogResult.OK) { return fileDialog.SelectedPath; } else { return ""; }
    }
}
