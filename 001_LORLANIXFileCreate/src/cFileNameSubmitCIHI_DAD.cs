/*
 * Builds the DAD submit file name by joining "DAD", batch year, period, display institution and
 * sequence number from the settings with ".txt". It returns an empty string when the year argument
 * parses below 2013.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameSubmitCIHI_DAD
	{
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013) return "";

			if (fiscalBatchYear == "2013") return Execute2013(fileSettings);

			return Execute2013(fileSettings);
		}

		private static string Execute2013(IFileSettings fileSettings)
		{
			var fileName = new StringBuilder();

			// Example: year "2023", period "05", institution "1234" and sequence "001" give
			// "DAD2023051234001.txt". The parts are joined as stored, with no padding.
			fileName.Append("DAD");
			fileName.Append(fileSettings[eFileSetting.BatchYear]);
			fileName.Append(fileSettings[eFileSetting.BatchPeriod]);
			fileName.Append(fileSettings[eFileSetting.InstitutionDisplay]);
			fileName.Append(fileSettings[eFileSetting.SequenceNumber]);
			fileName.Append(".txt");

			return fileName.ToString();
		}
	}
}
