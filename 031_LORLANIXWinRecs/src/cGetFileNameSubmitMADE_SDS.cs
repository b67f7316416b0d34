/*
 * Builds an export file name from MBHA, year, period, institution display, sequence number and
 * .txt. For example, year 2023, period 04, institution 1234 and sequence 01 give
 * MBHA202304123401.txt. Parsed years below 2022 give an empty string.
 */
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameSubmitMADE_SDS
    {
        #region Execute

        public static string Execute(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022) { return ""; }
            return Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);
        }

        #endregion
        #region Execute2022

        static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            var output = new StringBuilder();
            output.Append("MBHA");
            output.Append(batchYear);
            // Parts are appended unpadded, exactly as passed.
            output.Append(batchPeriod);
            output.Append(institutionDisplay);
            output.Append(sequenceNumber);
            output.Append(".txt");
            return output.ToString();
        }

        #endregion
    }
}
