/*
 * Builds a MADE file name for an out-of-period batch from fixed parts and the given year,
 * institution and sequence. Years whose parsed value is below 2022 give an empty string.
 */
using LORLANIX.Common;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameDeleteMADE_DAD
    {
        public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
            {
                return "";
            }

            // Both branches call Execute2022, so every year from 2022 on uses the same layout.
            if (batchYear == "2022")
                return Execute2022(batchYear, institutionDisplay, sequenceNumber);

            return Execute2022(batchYear, institutionDisplay, sequenceNumber);
        }

        private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
        {
            StringBuilder fileName = new StringBuilder();
            // For example, year "2023", institution "1234" and sequence "01" give
            // "MBHA2023001234DA01.txt".
            fileName.Append("MBHA");
            fileName.Append(batchYear);
            fileName.Append("00");//out of batchperiod, with special coder of zeros
            fileName.Append(institutionDisplay);
            fileName.Append("DA");
            fileName.Append(sequenceNumber);
            fileName.Append(".txt");

            return fileName.ToString();
        }
    }
}
