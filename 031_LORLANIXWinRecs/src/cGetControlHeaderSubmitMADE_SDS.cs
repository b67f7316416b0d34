/*
 * Builds the fixed-width control header line for a batch. It uses the same leading fields as the
 * CIHI header, then adds a product type, the application version and a filler. Execute returns an
 * empty string for parsed batch years below 2022 and otherwise delegates to Execute2022.
 */
using System;
using System.Text;
using System.Globalization;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetControlHeaderSubmitMADE_SDS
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
            // A period of 4 becomes 04; longer values are not cut.
            output.Append(batchPeriod.PadLeft(2, '0'));
            output.Append(batchNumber.PadLeft(2, '0'));
            output.Append("000");
            output.Append("L");   // ""L"" for zero-filled logically inserted punctuation (such as “.” in the year of birth); 
            output.Append(batchCount.PadLeft(3, '0'));
            output.Append(batchType);
            output.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            output.Append("3");  // Product Type 3 = Publicly Funded (OHIP) version
            // The display version goes through FormatNumericStrip and is then right-padded with
            // zeros to at least seven characters, so a result of 123 becomes 1230000.
            output.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7,'0'));
            output.Append("01");  // Filler 
            // After the filler the header ends in 965 spaces, far fewer than the 20999 in the CIHI
            // header.
            output.Append(new string(' ', 965));
            return output.ToString();
        }

        #endregion
    }
}
