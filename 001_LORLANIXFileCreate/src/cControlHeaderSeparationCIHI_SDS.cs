/*
 * Builds the fixed-width control header line for a separation batch, choosing one of three layouts
 * by batch year. Execute sends the year to Execute2013, Execute2014 or Execute2018. Each of these
 * appends the same fields in the same order and differs only in the number of trailing spaces. The
 * header is stamped with the current local date, so the same inputs give different output on
 * different days.
 */
using System;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cControlHeaderSeparationCIHI_SDS
	{
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
		{
			// Years that parse below 2013 get an empty string instead of a header.
			if (cCommonMethods.ParseInteger(batchYear) < 2013)
				return "";

			// The match is on the exact year text, so any later year such as "2025" falls to the
			// default arm and uses the 2018 layout.
			return batchYear switch
			{
				"2013" => Execute2013(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType),
				"2014" or "2015" or "2016" or "2017" => Execute2014(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType),
				_ => Execute2018(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType),
			};
		}

		private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
		{
			StringBuilder controlHeader = new StringBuilder();

			// Institution number and year are appended as given, with no padding or length check.
			controlHeader.Append(institutionNumber);
			controlHeader.Append(batchYear);
			// PadLeft only widens a value: period "4" becomes "04" and, below, batch count "12"
			// becomes "012", while longer values pass through unchanged.
			controlHeader.Append(batchPeriod.PadLeft(2, '0'));
			controlHeader.Append(batchNumber.PadLeft(2, '0'));
			controlHeader.Append("000");
			controlHeader.Append("L");
			controlHeader.Append(batchCount.PadLeft(3, '0'));
			controlHeader.Append(batchType);
			// Invariant culture keeps the date as eight digits whatever the machine's regional
			// settings are.
			controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));  // file cutoff date
			// 20999 trailing spaces, the same number as the filler length in the 2018 delete
			// element layout.
			controlHeader.Append(new string(' ', 20999));

			return controlHeader.ToString();
		}

		private static string Execute2014(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
		{
			StringBuilder controlHeader = new StringBuilder();

			controlHeader.Append(institutionNumber);
			controlHeader.Append(batchYear);
			controlHeader.Append(batchPeriod.PadLeft(2, '0'));
			controlHeader.Append(batchNumber.PadLeft(2, '0'));
			controlHeader.Append("000");
			controlHeader.Append("L");
			controlHeader.Append(batchCount.PadLeft(3, '0'));
			controlHeader.Append(batchType);
			controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));  // file cutoff date
			// 3425 spaces, matching the filler in the 2014 to 2017 delete element layout.
			controlHeader.Append(new string(' ', 3425));
 
			return controlHeader.ToString();
		}


		private static string Execute2013(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
		{
			StringBuilder controlHeader = new StringBuilder();

			controlHeader.Append(institutionNumber);
			controlHeader.Append(batchYear);
			controlHeader.Append(batchPeriod.PadLeft(2,'0'));
			controlHeader.Append(batchNumber.PadLeft(2, '0'));
			controlHeader.Append("000");
			controlHeader.Append("L");
			controlHeader.Append(batchCount.PadLeft(3, '0'));
			controlHeader.Append(batchType);
			controlHeader.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));  // file cutoff date
			// 2771 spaces, matching the filler in the 2013 delete element layout.
			controlHeader.Append(new string(' ', 2771));
 
			return controlHeader.ToString();
		}
	}
}
