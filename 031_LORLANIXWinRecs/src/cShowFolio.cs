/*
 * Starts the Views.exe viewer on a folio, building the executable path and command-line arguments
 * from folioInfoBase and an optional search. When the process cannot start, it shows the
 * FolioProblem message and returns false.
 */
using System.Diagnostics;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cShowFolio
{
    public static bool Execute(ICoreController coreController, string folioInfoBase, string search)
    {
        string searchCommand = "-q \"{0}\" ";
        string folioCall = "-i{0}";
        string viewsPath = "C:\\CIHI\\CIHI_PUB_2012\\CIHI32\\Views.exe";

        // Each marker counts only at an index above 0, so a marker at the very start of the string
        // is ignored and the default path is kept.
        int ViewsExeLoc = folioInfoBase.IndexOf("\\Views.exe");
        int NFOloc = folioInfoBase.IndexOf("\\NFO\\");
        int SDWloc = folioInfoBase.IndexOf("\\SDW\\");

        // 10 is the length of "\Views.exe", so the cut falls after that name: the part before
        // becomes the executable path and the rest becomes the folio argument.
        if (ViewsExeLoc > 0)
        {
            viewsPath = cCommonMethods.Left(folioInfoBase, ViewsExeLoc + 10);
            folioInfoBase = cCommonMethods.SubString(folioInfoBase, ViewsExeLoc + 10);
        }
        else if (NFOloc > 0)
        {
            // Here the text up to and including the backslash before NFO is kept, with
            // CIHI32\Views.exe appended, and folioInfoBase is left whole for the -i argument.
            viewsPath = cCommonMethods.Left(folioInfoBase, NFOloc + 1);
            viewsPath += "CIHI32\\Views.exe ";
        }
        else if (SDWloc > 0)
        {
            viewsPath = cCommonMethods.Left(folioInfoBase, SDWloc + 1);
            viewsPath += "CIHI32\\Views.exe ";
        }

        string arguments = string.Empty;
        if (!string.IsNullOrEmpty(search))
        { arguments += string.Format(searchCommand, search.Replace("\"", "\\\"")); }

        arguments += string.Format(folioCall, folioInfoBase);

        try
        {
            Process.Start(viewsPath, arguments);
            return true;
        }
        catch
        {
            // Any failure to start the process is reported with the FolioProblem string resource.
            cShowMessageWindow.Execute(eMessageType.Error, coreController.CoreControlDetail.StringResource[eStringResourceMessages.FolioProblem]);
        }

        return false;
    }
}
