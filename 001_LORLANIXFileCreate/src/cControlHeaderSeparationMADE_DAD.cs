/*
 * Builds one fixed-width control header line from batch identifiers, the current date and the
 * program version. Execute returns an empty string for batch years before 2015, and otherwise the
 * layout built by Execute2015.
 */
using System;
using System.Text;
using LORLANIX.Common;
using System.Globalization;

namespace LORLANIX.FileCreate
{
	internal static class cControlHeaderSeparationMADE_DAD
	{
		public static String Execute(String institutionNumber, String batchYear, String batchPeriod, String batchNumber, String batchCount, String batchType)
		{
			// The year is compared as a number, so "2014" gives an empty string and "2015" or
			// later gives a full header line.
			if (cCommonMethods.ParseInteger(batchYear) < 2015)
        {
				return "";
			}
			return Execute2015(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType); 
		}

		private static String Execute2015(String institutionNumber, String batchYear, String batchPeriod, String batchNumber, String batchCount, String batchType)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(institutionNumber);
			sb.Append(batchYear);
			// PadLeft widens but never truncates: period "3" becomes "03" and "12" stays "12",
			// while a three-character value would make every later field start one position late.
			sb.Append(batchPeriod.PadLeft(2, '0'));
			sb.Append(batchNumber.PadLeft(2, '0'));
			sb.Append("000");
			sb.Append("L");
			// The count takes three digits, so "7" becomes "007" and "100" is unchanged.
			sb.Append(batchCount.PadLeft(3, '0'));
			sb.Append(batchType);
			// The invariant culture keeps the eight-digit yyyyMMdd date on the Gregorian calendar
			// whatever the machine's culture is.
			sb.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			sb.Append("3");
			// Whatever FormatNumericStrip returns from the display version is right-padded with
			// zeros to at least seven characters, so "123" becomes "1230000".
			sb.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
			sb.Append("01"); // FileType
			sb.Append(' ', 965); // Blanks
			return sb.ToString();
		}

		private static String Execute2013(String institutionNumber, String batchYear, String batchPeriod, String batchNumber, String batchCount, String batchType)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(institutionNumber);
			sb.Append(batchYear);
			sb.Append(batchPeriod.PadLeft(2, '0'));
			sb.Append(batchNumber.PadLeft(2, '0'));
			sb.Append("000");
			sb.Append("L");
			sb.Append(batchCount.PadLeft(3, '0'));
			sb.Append(batchType);
			sb.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			sb.Append(' ', 2771); // Blanks
			return sb.ToString();
		}
	}
}
