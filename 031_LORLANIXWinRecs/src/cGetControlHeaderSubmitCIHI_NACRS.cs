/*
 * Builds the fixed-layout control header line for a submission file. Execute returns an empty
 * string for years before 2022 and otherwise delegates to Execute2022. Execute2022 concatenates
 * fixed literals with the padded caller fields and today's date.
 */
using System.Globalization;
using System.Text;

using LORLANIX.Common;

namespace LORLANIX.WinRecs; 

/// <summary>
///     cGetControlHeaderSubmitCIHI_NACRS
/// </summary>
internal static class cGetControlHeaderSubmitCIHI_NACRS
{
    /// <summary>
    ///     Builds the control header line of a submission file
    /// </summary>
    public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount, string periodClosure, string submissionLevelCode)
    {
        // Years below 2022 give an empty header.
        if (cCommonMethods.ParseInteger(batchYear) < 2022)
        {
            return "";
        }

        if (batchYear == "2022")
        {
            return Execute2022(institutionNumber, batchPeriod, batchCount, periodClosure, submissionLevelCode);
        }

        return Execute2022(institutionNumber, batchPeriod, batchCount, periodClosure, submissionLevelCode);
    }

    private static string Execute2022(string institutionNumber, string batchPeriod, string batchCount, string periodClosure, string submissionLevelCode)
    {
        var sb = new StringBuilder();
        sb.Append("0");
        sb.Append(institutionNumber);
        sb.Append("M0044");
        // Padding only widens values: period "3" becomes "03" and count "42" becomes "000042",
        // while longer values are appended unchanged.
        sb.Append(batchPeriod.PadLeft(2, '0'));
        sb.Append(periodClosure);
        sb.Append(batchCount.PadLeft(6, '0'));
        // Uses the machine's current local date, so the same inputs give different headers on
        // different days.
        sb.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        // An empty submission level code becomes one space, which keeps the trailing fields in
        // place.
        sb.Append(submissionLevelCode.PadLeft(1, ' '));
        sb.Append("".PadLeft(71, ' '));

        return sb.ToString();
    }
}
