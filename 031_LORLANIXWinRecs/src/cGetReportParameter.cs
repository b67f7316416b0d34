/*
 * Builds a pipe-separated report parameter such as "display|from|to|N|cjrr". It is empty without
 * an institution display and only the display when either date does not parse.
 */
using LORLANIX.Common;

namespace LORLANIX.WinRecs;
internal static class cGetReportParameter
{
    public static string Execute(cBatchFileSettings setting, string cjrr, string isCorrect = "N")
    {
        var reportParameter = new System.Text.StringBuilder();
        if (setting.InstitutionDisplay.Length > 0)
        {
            reportParameter.Append(setting.InstitutionDisplay);
            if (cCommonMethods.IsDate(setting.DateFrom) && cCommonMethods.IsDate(setting.DateTo))
            {
                reportParameter.Append($"|{setting.DateFrom}|{setting.DateTo}|{isCorrect}|{cjrr}");
            }
        }

        return reportParameter.ToString();
    }
}
