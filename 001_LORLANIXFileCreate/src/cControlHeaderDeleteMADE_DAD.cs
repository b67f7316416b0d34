using System;
using System.Globalization;
using System.Text;

using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// Builds the delete file control header; it differs from the correction header only by the "D"
	/// file type; years before 2015 yield an empty string.
	/// </summary>
	internal static class cControlHeaderDeleteMADE_DAD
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
			builder.Append(institutionNumber);		// 2014/2015+
			builder.Append(batchYear);
			builder.Append("00"); // Test number acute/FY GEC - test number
			builder.Append("00"); // Test number A90 - test number
			builder.Append("000"); // Correction number
			builder.Append("L"); // Time period indicator
			// The count is padded to three digits; counts over 999 would widen the line and shift
			// every later field.
			builder.Append(batchCount.PadLeft(3, '0'));
			builder.Append("D"); // MADE_DAD Control Hdr - File type indicator - D=Delete
			builder.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            builder.Append("3"); // Version number of the record layout
            // The version is reduced to its digits and padded with zeros to seven characters, so
            // "2.1" becomes "2100000".
            builder.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
            builder.Append("01");
            builder.Append(" ".PadRight(965));

			return builder.ToString();
		}
	}
}
