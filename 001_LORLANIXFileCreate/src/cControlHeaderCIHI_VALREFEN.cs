/*
 * Assembles the VALREFEN control header as one unseparated string in this order: a "0", the
 * institution number, the literal "M0044", the batch year, the last character of the batch period,
 * the batch count, today's date as yyyyMMdd and the period-closure value. Batch years that parse
 * to less than 2019 produce an empty string.
 */
using System;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Builds the VALREFEN control header record as one fixed-order line.
    /// </summary>
    internal static class cControlHeaderCIHI_VALREFEN
    {
        public static string Execute(
			string institutionNumber
			, string batchYear
			, string batchPeriod
			, string batchCount
			, string periodClosure
			)
        {
            if (cCommonMethods.ParseInteger(batchYear) >= 2019)
            {
                return Execute2019(institutionNumber, batchYear, batchPeriod, batchCount, periodClosure);
            }
            return "";
        }

        private static string Execute2019(
			string institutionNumber
			, string batchYear
			, string batchPeriod
			, string batchCount
			, string periodClosure
			)
        {
            StringBuilder LineBuilder = new StringBuilder();
            LineBuilder.Append("0");
            LineBuilder.Append(institutionNumber);
            LineBuilder.Append("M0044");
            LineBuilder.Append(batchYear);
            LineBuilder.Append(cCommonMethods.Right(batchPeriod, 1));
            // Pads the count to six digits, so "42" becomes "000042"; longer counts are not cut,
            // because PadLeft never truncates.
            LineBuilder.Append(batchCount.PadLeft(6, '0'));
            LineBuilder.Append(DateTime.Now.ToString(@"yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            LineBuilder.Append(periodClosure);
            return LineBuilder.ToString();
        }
    }
}
