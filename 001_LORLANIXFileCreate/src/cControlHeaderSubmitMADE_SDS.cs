/*
 * Builds the fixed-layout control header line written before each SDS submit batch, and as the
 * only line of a separation file. It returns an empty string when the batch year parses below
 * 2015.
 */
using System;
using System.Globalization;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

internal static class cControlHeaderSubmitMADE_SDS
{
	public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
	{
		if (cCommonMethods.ParseInteger(batchYear) < 2015)
		{
			return "";
		}
		return Execute2015(institutionNumber, batchYear, batchPeriod, batchNumber, batchCount, batchType);
	}

	private static string Execute2015(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(institutionNumber);
		stringBuilder.Append(batchYear);
		// PadLeft never truncates, so batch number "3" becomes "03", but "123" stays three
		// characters and pushes later fields right.
		stringBuilder.Append(batchPeriod.PadLeft(2, '0'));
		stringBuilder.Append(batchNumber.PadLeft(2, '0'));
		stringBuilder.Append("000");
		stringBuilder.Append("L");
		// A count of "50" becomes "050". The callers pass at most 100 here, or "000".
		stringBuilder.Append(batchCount.PadLeft(3, '0'));
		stringBuilder.Append(batchType);
		// Today's local date in yyyyMMdd form, independent of the user's culture.
		stringBuilder.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
		stringBuilder.Append("3");
		stringBuilder.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
		stringBuilder.Append("01");
		// A run of 965 spaces closes the record.
		stringBuilder.Append(new string(' ', 965));
		return stringBuilder.ToString();
	}
}
