using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	internal static class cFileNameInstitutionCIHI_SDS
	{
		public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
		{
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
				return "";

			return Execute2013(fileSettings);
		}

		private static string Execute2013(IFileSettings fileSettings)
		{
			StringBuilder fileName = new StringBuilder();
			// Example: year 2019, institution 12345 and batch 007 give DAD20190012345IF007.txt,
			// which differs from the delete file only by IF.
			fileName.Append("DAD");														// DAD or DEL (delete) or APP (apply)
			fileName.Append(fileSettings[eFileSetting.BatchYear]);						// year 4 characters
			fileName.Append("00");														// period set to 00 to work with EDE and others
			fileName.Append(fileSettings[eFileSetting.InstitutionDisplay]);				// institution number 5 characters
			fileName.Append("IF");														// institution file
			fileName.Append(fileSettings[eFileSetting.SequenceNumber]);					// batch number 3 characters
			fileName.Append(".txt");

			return fileName.ToString();
		}
	}
}
