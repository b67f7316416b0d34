/*
 * Opens the LockedRecords report for an institution and a date range as a non-modal window placed
 * at the mouse cursor. The institution, both dates and the CJRR flag are joined into one
 * pipe-separated parameter string. The report folder comes from the ReportPath profile element, or
 * from the running assembly's folder when that element is blank.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cShowReportRecordLock
{
    public static void Execute(ICoreController coreController, Int64 institution, String dateFrom, String dateTo, Boolean isCJRR)
    {
        // An institution of 0 or either date failing IsDate shows an error and opens no report.
        if (institution == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
        { cShowMessageWindow.Execute(eMessageType.Error, "To check locked records, the institution number, date from and date to (batch period) are required"); return; }

        // Values are joined with "|" and the CJRR flag is added last, for example institution 12
        // with isCJRR true gives "12|from|to|Y".
        StringBuilder reportPassParameterValue = new StringBuilder();
        reportPassParameterValue.Append(institution.ToString());
        reportPassParameterValue.Append("|");
        reportPassParameterValue.Append(dateFrom);
        reportPassParameterValue.Append("|");
        reportPassParameterValue.Append(dateTo);
        reportPassParameterValue.Append("|");

        if (isCJRR) { reportPassParameterValue.Append("Y"); }
        else { reportPassParameterValue.Append("N"); }

        // A path made only of spaces counts as blank because it is trimmed before the length
        // check.
        String reportDirectory = coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ReportPath);
        if (reportDirectory.Trim().Length == 0) { reportDirectory = AssemblyDirectory; }

        try
        {
            fReportManager Report = new fReportManager("reportLock", coreController, null, reportDirectory, "LockedRecords.rpt", 0, reportPassParameterValue.ToString(), null);

            // If reading the cursor position fails, the report window is placed at the top-left
            // corner.
            try
            {
                Report.Top = Cursor.Position.Y;
                Report.Left = Cursor.Position.X;
            }
            catch
            {
                Report.Top = 0;
                Report.Left = 0;
            }

            Report.Show();
        }
        catch
        {
            // Any exception while building or showing the report gives the same error message.
            cShowMessageWindow.Execute(eMessageType.Error, " There was a problem loading the report. Make sure the CrysstalDecisions run-time installed ");
        }
    }

    /// <summary>
    /// Folder of the executing assembly, taken from its Location path.
    /// </summary>
    public static String AssemblyDirectory
    {
        get
        {
            // The path is unescaped after going through UriBuilder so characters such as %20 turn
            // back into spaces.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().Location);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }
    }
}
