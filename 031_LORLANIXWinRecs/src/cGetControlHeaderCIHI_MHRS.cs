/*
 * Builds the MHRS control header line from a literal "1 ", the institution number, the batch year,
 * a one-character period code, the batch count zero-padded to six digits, and today's date as
 * yyyyMMdd. The clinic year argument is accepted but not used.
 */
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetControlHeaderCIHI_MHRS
    {
        public static string Execute(string institutionNumber, string clinicYear, string batchYear, string batchPeriod, string batchCount)
        {
            return Execute2022(institutionNumber, batchYear, batchPeriod, batchCount);
        }

        private static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
        {
            StringBuilder controlHeader = new StringBuilder();
            controlHeader.Append("1 ");
            controlHeader.Append(institutionNumber);
            controlHeader.Append(batchYear);
            // Period "FI" becomes F, and any other period keeps only its last character, so "P03"
            // gives 3. With 12345, 2024, P03 and count 42 the header is "1 1234520243000042"
            // followed by the date. PadLeft does not shorten counts longer than six digits.
            if (batchPeriod == "FI")
            {
                controlHeader.Append("F");
            }
            else
            {
                controlHeader.Append(cCommonMethods.Right(batchPeriod, 1));
            }
            controlHeader.Append(batchCount.PadLeft(6, '0'));
            controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            return controlHeader.ToString();
        }
    }
}
