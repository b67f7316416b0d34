/*
 * Builds the same year-gated control header as the CIHI variant. After the date it adds a constant
 * digit, then the display version passed through FormatNumericStrip and padded to seven
 * characters. It ends with a two-digit constant and 965 blanks instead of 20999.
 */
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetControlHeaderCorrectMADE_SDS
    {

        public static string Execute(string institutionNumber, string batchYear, string batchCount)
        {
            if (cCommonMethods.ParseInteger(batchYear) < 2022)
                return "";

            return Execute2022(institutionNumber, batchYear, batchCount);
        }

        private static string Execute2022(string institutionNumber, string batchYear, string batchCount)
        {
            StringBuilder controlHeader = new StringBuilder();

            controlHeader.Append(institutionNumber);
            controlHeader.Append(batchYear);
            controlHeader.Append("00");
            controlHeader.Append("00");
            controlHeader.Append("000");
            controlHeader.Append("L");
            // Widens short counts ("7" becomes "007") but never truncates longer ones, which would
            // shift every field after it.
            controlHeader.Append(batchCount.PadLeft(3, '0'));
            controlHeader.Append("C");
            controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            controlHeader.Append("3");
            // PadRight adds trailing zeros and never truncates: a stripped "123" becomes
            // "1230000", while eight digits stay eight.
            controlHeader.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
            controlHeader.Append("01");
            controlHeader.Append(' ', 965);

            return controlHeader.ToString();
        }

    }
}
