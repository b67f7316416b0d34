/*
 * Assembles a VALREFEN text file name by joining the batch year, batch period, institution display
 * and sequence number after the fixed prefix, with no separators. Either value of clinicYear leads
 * to Execute2022.
 */
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cGetFileNameCIHI_VALREFEN
	{
		public static string Execute(string clinicYear, string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
	{
		return clinicYear == "2022"
			? Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber)
			: Execute2022(batchYear, batchPeriod, institutionDisplay, sequenceNumber);
	}

		private static string Execute2022(string batchYear, string batchPeriod, string institutionDisplay, string sequenceNumber)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("VALREFEN");
			sb.Append(batchYear);
			sb.Append(batchPeriod);
			// No padding is applied, so each part appears exactly as passed in.
			sb.Append(institutionDisplay);
			// For example batch year 2022, period Q1, display 1234 and sequence 01 give
			// VALREFEN2022Q1123401.txt.
			sb.Append(sequenceNumber);
			sb.Append(".txt");

			return sb.ToString();
		}
	}
}
