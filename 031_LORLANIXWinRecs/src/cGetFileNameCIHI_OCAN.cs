/*
 * Builds an OCAN XML file name from the current local time, the institution display value and the
 * sequence number.
 */
using System;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileNameCIHI_OCAN
    {
        public static string Execute(string clinicYear, string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            // Only institutionDisplay and sequenceNumber reach the name, and clinicYear, batchYear
            // and batchPeriod have no effect.
            return Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);
        }

        private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
        {
            System.Text.StringBuilder Result = new System.Text.StringBuilder();

            Result.Append("OCAN");
            // The name follows the pattern OCAN + yyyyMMddHHmm + institutionDisplay + IA +
            // sequenceNumber + .xml.
            Result.Append(System.DateTime.Now.ToString("yyyyMMddHHmm"));
            Result.Append(institutionDisplay);
            Result.Append("IA");
            Result.Append(sequenceNumber);
            Result.Append(".xml");

            return Result.ToString();
        }
    }
}
