/*
 * Builds a submission file name by joining a fixed prefix, the batch year, the period, the
 * institution display text, the submit type and the sequence number, then ".txt". Years before
 * 2022 give an empty name.
 */
using System.Text;

using LORLANIX.Common;

namespace LORLANIX.WinRecs; 

/// <summary>
///     cGetFileNameSubmitCIHI_NACRS
/// </summary>
internal static class cGetFileNameSubmitCIHI_NACRS
{
    /// <summary>
    ///     Execute
    /// </summary>
    public static string Execute(string batchYear, string batchPeriod, string institutionDisplay, string submitType, string sequenceNumber)
    {
        if (cCommonMethods.ParseInteger(batchYear) < 2022)
        {
            return "";
        }

        if (batchYear == "2022")
        {
            return Execute2022(batchYear, batchPeriod, institutionDisplay, submitType, sequenceNumber);
        }

        return Execute2022(batchYear, batchPeriod, institutionDisplay, submitType, sequenceNumber);
    }

    private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string submitType, string sequenceNumber)
    {
        var stringBuilder = new StringBuilder();
        // Nothing is padded or separated, so field widths come only from the caller: "2023", "04",
        // "ABC", "T" and "1" give "NAC202304ABCT1.txt".
        stringBuilder.Append("NAC");
        stringBuilder.Append(batchYear);
        stringBuilder.Append(batchPeriod);
        stringBuilder.Append(institutionDisplay);
        stringBuilder.Append(submitType);
        stringBuilder.Append(sequenceNumber);
        stringBuilder.Append(".txt");

        return stringBuilder.ToString();
    }
}
