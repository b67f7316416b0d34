/*
 * Builds the fixed-width control header line for a DAD delete batch. It matches
 * cControlHeaderCorrectCIHI_DAD field for field, except that the action character after the padded
 * count is "D" instead of "C". Execute chooses the trailing padding by batch year, and the three
 * builders differ only in that padding length.
 */
using System;
using System.Text;

namespace LORLANIX.FileCreate
{
	internal static class cControlHeaderDeleteCIHI_DAD
	{
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			// A batch year that parses below 2013 returns an empty string, so the caller gets no
			// header.
			if (Common.cCommonMethods.ParseInteger(batchYear) < 2013)
				return "";

			// Only the exact strings "2013" through "2017" are matched. Any other year that passed
			// the check, such as "2018" or "2025", falls to Execute2018 and its 20999-space
			// padding.
			return batchYear switch
			{
				"2013" => Execute2013(institutionNumber, batchYear, batchPeriod, batchCount),
				"2014" => Execute2014(institutionNumber, batchYear, batchPeriod, batchCount),
				"2015" => Execute2014(institutionNumber, batchYear, batchPeriod, batchCount),
				"2016" => Execute2014(institutionNumber, batchYear, batchPeriod, batchCount),
				"2017" => Execute2014(institutionNumber, batchYear, batchPeriod, batchCount),
				_ => Execute2018(institutionNumber, batchYear, batchPeriod, batchCount),
			};
		}

		private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			StringBuilder result = new StringBuilder();

			result.Append(institutionNumber);
			result.Append(batchYear);
			result.Append("00");
			result.Append("00");
			result.Append("000");
			result.Append("L");
			// A count of "42" becomes "042"; counts longer than three digits are not cut, so they
			// lengthen the line.
			result.Append(batchCount.PadLeft(3, '0'));
			// This single character is the only thing that separates a delete header from a
			// correction header.
			result.Append("D");
			// Formatted with the invariant culture, so the eight digits are always year, month and
			// day in Gregorian form. The value is local time at the moment the header is built.
			result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			result.Append(new string(' ', 20999));

			return result.ToString();
		}

		private static string Execute2014(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			StringBuilder result = new StringBuilder();

			result.Append(institutionNumber);
			result.Append(batchYear);
			result.Append("00");
			result.Append("00");
			result.Append("000");
			result.Append("L");
			result.Append(batchCount.PadLeft(3, '0'));
			result.Append("D");
			result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			result.Append(new string(' ', 3425));

			return result.ToString();
		}

		private static string Execute2013(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			StringBuilder result = new StringBuilder();

			result.Append(institutionNumber);
			result.Append(batchYear);
			result.Append("00");
			result.Append("00");
			result.Append("000");
			result.Append("L");
			result.Append(batchCount.PadLeft(3, '0'));
			result.Append("D");
			result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			result.Append(new string(' ', 2771));

			return result.ToString();
		}
	}
}
