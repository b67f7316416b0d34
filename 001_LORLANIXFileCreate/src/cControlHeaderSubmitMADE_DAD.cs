/*
 * Builds the fixed-width control header line that begins each batch of the submission file, and
 * also the closing line. Years before 2015 give an empty string. Later years get the same layout
 * as the separation header: fixed fields, today's invariant date, the version digits, file type
 * "01" and 965 blanks.
 */
using System;
using System.Text;
using LORLANIX.Common;
using System.Globalization;

namespace LORLANIX.FileCreate
{
	internal static class cControlHeaderSubmitMADE_DAD
	{
		public static String Execute(String institutionNumber, String batchYear, String batchPeriod, String batchNumber, String batchCount, String batchType)
		{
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
			// Period and batch number are zero-padded to two characters and the count to three, so
			// batch 1 with a count of 50 is written as "01" and "050".
			sb.Append(batchPeriod.PadLeft(2, '0'));
			sb.Append(batchNumber.PadLeft(2, '0'));
			sb.Append("000");
			sb.Append("L");
			sb.Append(batchCount.PadLeft(3, '0'));
			sb.Append(batchType);
			sb.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			sb.Append("3");
			// The version digits are right-padded with zeros to seven characters, so the fields
			// after them keep fixed positions.
			sb.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
			sb.Append("01"); // FileType
			sb.Append(' ', 965); // Blanks
			return sb.ToString();
		}
	}
}
