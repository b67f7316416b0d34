/*
 * Shows a single-selection open-file dialog that starts in the folder stored under the given user
 * setting, or c:\ when that setting is empty or no user is set. After a file is chosen, its folder
 * is saved back to that setting and the full path is returned; a cancel returns an empty string.
 */
using System.IO;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cShowFileDialog
{
    public static string Execute(ICoreController coreController, string userSetting, string filter, int filterIndex)
    {
        OpenFileDialog fileDialog = new OpenFileDialog();

        fileDialog.InitialDirectory = "c:\\";

        if (coreController.CoreControlDetail.User != null && coreController.CoreControlDetail.User.UserSettings[userSetting].Length > 0)
        { fileDialog.InitialDirectory = coreController.CoreControlDetail.User.UserSettings[userSetting]; }

        fileDialog.Filter = filter;

        fileDialog.FilterIndex = filterIndex;
        fileDialog.Multiselect = false;
        // RestoreDirectory puts the process's working directory back after the dialog closes.
        fileDialog.RestoreDirectory = true;

        if (fileDialog.ShowDialog() == DialogResult.OK)
        {
            // Any error while storing the folder is ignored so the chosen path is still returned.
            try
            {
                if (coreController.CoreControlDetail.User != null)
                { coreController.CoreControlDetail.User.UserSettings[userSetting] = GetDirectoryName(fileDialog.FileName); }
            }
            catch { }

            return fileDialog.FileName;
        }
        else { return ""; }
    }

    /// <summary>
    /// Wrapper over Path.GetFileName, returning only the name and extension.
    /// </summary>
    public static string GetFileName(string fullFileName)
    {
        return Path.GetFileName(fullFileName);
    }

    /// <summary>
    /// Wrapper over Path.GetDirectoryName; the caller above uses it to store the chosen file's
    /// folder.
    /// </summary>
    public static string GetDirectoryName(string fullFileName)
    {
        return Path.GetDirectoryName(fullFileName);
    }

}
