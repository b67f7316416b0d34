/*
 * Builds the MHRS file name by joining MHR, batch year, batch period, institution display and
 * sequence number, then ".txt". For example, 2024, P03, 12345 and 01 give MHR2024P031234501.txt.
 * The clinic year argument is ignored.
 */
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameCIHI_MHRS
    {
        public static string Execute(string clinicYear, string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            return Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);
        }

        private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            StringBuilder fileName = new StringBuilder();
            fileName.Append("MHR");
            fileName.Append(batchYear);
            fileName.Append(batchPeriod);
            fileName.Append(institutionDisplay);
            fileName.Append(sequenceNumber);
            fileName.Append(".txt");
            return fileName.ToString();
        }
    }
}
