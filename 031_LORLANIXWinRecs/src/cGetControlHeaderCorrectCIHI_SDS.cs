/*
 * Builds a control header line for a batch: batch years before 2022 give an empty string, and
 * later years go to the 2022 layout. That layout joins the institution number, year, fixed zero
 * and letter fields, the padded batch count and today's date, then ends in 20999 blanks.
 */
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cGetControlHeaderCorrectCIHI_SDS
    {

        public static string Execute(string institutionNumber, string batchYear, string batchCount)
        {
            // Years before 2022 have no layout here, so callers get an empty string instead of a
            // header.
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
            // PadLeft only widens: "7" becomes "007", but "1234" stays four characters and moves
            // every later field right.
            controlHeader.Append(batchCount.PadLeft(3, '0'));
            controlHeader.Append("C");
            // Uses the local clock, so the header depends on the day it is built.
            controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            controlHeader.Append(' ', 20999);

            return controlHeader.ToString();
        }

    }
}
