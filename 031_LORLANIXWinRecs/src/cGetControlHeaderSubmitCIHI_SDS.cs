/*
 * Builds the fixed-width control header line for a batch from its institution, year, period,
 * number, count and type, stamped with the current local date. Execute returns an empty string
 * when the parsed batch year is below 2022; otherwise Execute2022 builds the header.
 */
using System;
using System.Text;
using System.Globalization;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetControlHeaderSubmitCIHI_SDS
    {
        #region Execute

        public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022) { return ""; }
            return Execute2022(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
        }

        #endregion
        #region Execute2022

        static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
        {
            var output = new StringBuilder();
            output.Append(institutionNumber);
            output.Append(batchYear);
            // Period and number are zero-padded to at least two characters, so a period of 4
            // becomes 04; longer values are not cut.
            output.Append(batchPeriod.PadLeft(2, '0'));
            output.Append(batchNumber.PadLeft(2, '0'));
            output.Append("000");
            output.Append("L");   // ""L"" for zero-filled logically inserted punctuation (such as “.” in the year of birth); 
            // A count of 7 becomes 007.
            output.Append(batchCount.PadLeft(3, '0'));
            output.Append(batchType);
            output.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // 20999 spaces of padding end the header after the date.
            output.Append(new string(' ', 20999));
            return output.ToString();
        }

        #endregion
    }
}
