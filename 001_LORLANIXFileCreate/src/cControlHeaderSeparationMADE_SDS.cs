/*
 * Builds the fixed-layout control header line for an SDS separation batch. It returns an empty
 * string when the batch year parses below 2013, and otherwise lays out fields in the same order as
 * the submit header.
 */
using System;
using System.Globalization;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

internal static class cControlHeaderSeparationMADE_SDS
{
	public static string Execute(string institutionNumber, string batchYear, string batchPeriod, string batchNumber, string batchCount, string batchType)
	{
		if (cCommonMethods.ParseInteger(batchYear) < 2013)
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
		// PadLeft only adds zeros, so period "4" becomes "04"; a longer value passes through
		// unchanged and shifts every later field right.
		stringBuilder.Append(batchPeriod.PadLeft(2, '0'));
		stringBuilder.Append(batchNumber.PadLeft(2, '0'));
		stringBuilder.Append("000");
		stringBuilder.Append("L");
		stringBuilder.Append(batchCount.PadLeft(3, '0'));
		stringBuilder.Append(batchType);
		// The header date is the machine's current local date, written as yyyyMMdd in the
		// invariant culture.
		stringBuilder.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
		stringBuilder.Append("3");
		// The version string from cCommonMethods.FormatNumericStrip is right-padded with zeros to
		// at least seven characters.
		stringBuilder.Append(cCommonMethods.FormatNumericStrip(cVersion.GetInstance().DisplayVersion).PadRight(7, '0'));
		stringBuilder.Append("01");
		// 965 spaces fill the rest of the record.
		stringBuilder.Append(new string(' ', 965));
		return stringBuilder.ToString();
	}
}
