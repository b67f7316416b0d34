/*
 * Builds the file name for an institution's SDS batch file, giving an empty string for batch years
 * before 2022 and the 2022 pattern for every later year.
 */
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cGetFileNameInstitutionCIHI_SDS
	{
		public static string Execute(string batchYear, string institutionDisplay, string sequenceNumber)
		{
			if (cCommonMethods.ParseInteger(batchYear) >= 2022)
			{
				// all batch years so far share the 2022 file naming convention
				if (batchYear == "2022")
				{
					return Execute2022(batchYear, institutionDisplay, sequenceNumber);
				}
				else
				{
					return Execute2022(batchYear, institutionDisplay, sequenceNumber);
				}
			}
			else
			{
				return "";
			}
		}

		private static string Execute2022(string batchYear, string institutionDisplay, string sequenceNumber)
		{
			StringBuilder sb = new StringBuilder();

			// For batchYear "2023", institutionDisplay "1234" and sequenceNumber "01" the parts
			// join to "DAD2023001234IF01.txt"; the inputs are neither padded nor checked.
			sb.Append("DAD");
			sb.Append(batchYear);
			sb.Append("00");
			sb.Append(institutionDisplay);
			sb.Append("IF");
			sb.Append(sequenceNumber);
			sb.Append(".txt");

			return sb.ToString();
		}
	}
}
