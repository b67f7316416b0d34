using System;
using System.Globalization;
using System.Text;

using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// Builds the single control header line for a correction file; fiscal years before 2015 yield
	/// an empty string rather than a header.
	/// </summary>
	internal static class cControlHeaderCorrectMADE_DAD
	{
		public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			// Not yet supported
			if (cCommonMethods.ParseInteger(batchYear) < 2015) return "";

			// Current year
			return Execute2015(institutionNumber, batchYear, batchPeriod, batchCount);
		}

		private static string Execute2015(string institutionNumber, string batchYear, string batchPeriod, string batchCount)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(institutionNumber); // 2014/2015+
			builder.Append(batchYear);
			builder.Append("00"); // Test number acute/FY GEC - test number
			builder.Append("00"); // Test number A90 - test number
			builder.Append("000"); // Correction number
			builder.Append("L"); // Time period indicator
			// The record count is zero-padded to three digits, so counts above 999 would widen the
			// header and shift every later field.
			builder.Append(batchCount.PadLeft(3, '0'));
			builder.Append("C"); // MADE_DAD Control Hdr - File type indicator - C=Correct/Change
			builder.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            builder.Append("3"); // Version number of the record layout
            // The program version is reduced to its digits and right-padded with zeros to seven
            // characters, so "1.2.3" becomes "1230000".
            builder.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
			builder.Append("01");
			builder.Append(" ".PadRight(965));

            return builder.ToString();
		}
	}
}
