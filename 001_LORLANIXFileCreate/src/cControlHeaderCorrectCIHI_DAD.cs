/*
 * Builds the single fixed-width control header line that opens a DAD correction batch file, using
 * the record count passed in from cFileCorrectCIHI_DAD.PreProcessFileHeader. Execute picks a
 * builder by batch year. Each builder writes the same 24-character block after the institution
 * number. The builders differ only in how many trailing spaces pad the line.
 */
using System;
using System.Text;

namespace LORLANIX.FileCreate
{
	internal static class cControlHeaderCorrectCIHI_DAD
	{
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			// A batch year that parses below 2013 returns an empty header instead of raising an
			// error.
			if (Common.cCommonMethods.ParseInteger(batchYear) < 2013)
				return "";

			// Matching is on the exact string: "2013" uses the 2013 padding, and "2014" to "2017"
			// share Execute2014. Every other value that passed the check above, including "2018"
			// and later, uses Execute2018.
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

		/// <summary>
		/// Example: institution "12345", year "2019" and count "7" give "12345" + "2019" + "00" +
		/// "00" + "000" + "L" + "007" + "C" + today's eight-digit date, followed by 20999 spaces.
		/// </summary>
		private static string Execute2018(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			StringBuilder result = new StringBuilder();

			result.Append(institutionNumber);
			result.Append(batchYear);
			result.Append("00");
			result.Append("00");
			result.Append("000");
			result.Append("L");
			// PadLeft only widens: "7" becomes "007", but a count of 1000 stays four characters
			// and shifts every later field one place right.
			result.Append(batchCount.PadLeft(3, '0'));
			result.Append("C");
			// The invariant culture keeps the date as Gregorian digits whatever the machine's
			// culture is; DateTime.Now is local time.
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
			result.Append("C");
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
			result.Append("C");
			result.Append(DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
			result.Append(new string(' ', 2771));

			return result.ToString();
		}
	}
}
