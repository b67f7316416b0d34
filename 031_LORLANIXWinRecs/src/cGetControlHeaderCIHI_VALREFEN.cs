/*
 * Builds one control header string for a batch from the institution, batch year, period, count and
 * closure value, stamped with today's date. Either value of clinicYear leads to Execute2022.
 */
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
	internal static class cGetControlHeaderCIHI_VALREFEN
	{
	public static string Execute(string institutionNumber, string clinicYear, string batchYear, string batchPeriod, string batchCount, string periodClosure)
	{
		return clinicYear == "2022"
			? Execute2022(institutionNumber, batchYear, batchPeriod, batchCount, periodClosure)
			: Execute2022(institutionNumber, batchYear, batchPeriod, batchCount, periodClosure);
	}

		private static string Execute2022(string institutionNumber, string batchYear, string batchPeriod, string batchCount, string periodClosure)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("0");
			sb.Append(institutionNumber);
			sb.Append("M0044");
			sb.Append(batchYear);
			sb.Append(cCommonMethods.Right(batchPeriod, 1));
			// PadLeft fills the count to six digits, so 57 becomes 000057, and a longer count is
			// kept whole, not cut.
			sb.Append(batchCount.PadLeft(6, '0'));
			sb.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			sb.Append(periodClosure);

			return sb.ToString();
		}
	}
}
